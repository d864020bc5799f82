/*
 * Sets up a gameplay scene after the generic startup: stores the main and GUI cameras in
 * GlobalVars and creates each listed sound group unless MasterAudio already has it.
 */
using UnityEngine;

public class StarterGame : StarterGeneric
{
	public GameObject trapDoorSGCreator;
	public GameObject powerUpSGCreator;
	public GameObject keySGCreator;
	public GameObject goldSGCreator;
	public GameObject swooshShortSGCreator;
	public GameObject swooshMediumCreator;
	public GameObject levelUpCreator;

    public GameObject punchCreator;

	protected override void Awake ()
	{
		base.Awake ();

		GlobalVars.mainCamera = Camera.main;
		// Assumes an object named "GUICamera" with a Camera component exists.
		GlobalVars.guiCamera = GameObject.Find("GUICamera").GetComponent<Camera>();

		// Each check stops a sound group from being created twice when it already exists, for
		// example after it was kept from an earlier scene.
		if (!MasterAudio.SoundGroupExists("Trap-Door-Open"))
			Instantiate(trapDoorSGCreator);

		if (!MasterAudio.SoundGroupExists("PowerUp-Drop"))
			Instantiate(powerUpSGCreator);

		if (!MasterAudio.SoundGroupExists("Key-Drop"))
			Instantiate(keySGCreator);

		if (!MasterAudio.SoundGroupExists("Coin-Pickup"))
			Instantiate(goldSGCreator);

		if (!MasterAudio.SoundGroupExists("Swoosh-Short"))
			Instantiate(swooshShortSGCreator);

		if (!MasterAudio.SoundGroupExists("Swoosh-Medium"))
			Instantiate(swooshMediumCreator);

		if (!MasterAudio.SoundGroupExists("Level-Up"))
			Instantiate(levelUpCreator);

        if (!MasterAudio.SoundGroupExists("Punch-Hit"))
            Instantiate(punchCreator);
	}
}
