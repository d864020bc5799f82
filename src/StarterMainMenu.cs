/*
 * Sets up the main menu: regular cursor, the menu sound group if missing, and the missions manager
 * once the shop tutorial has run.
 */
using UnityEngine;

public class StarterMainMenu : StarterGeneric
{
	public GameObject mainMenuSG;

	/// <summary>
	/// Names of sound groups shared by menu code; buyingItemSG also serves as the marker that the
	/// menu sound group exists.
	/// </summary>
	public static string buyingItemSG = "Buying-Item";
	public static string gainGoldSG = "Gold-Coins";
	public static string equipItemSG = "Equip-Item";
	public static string equipSkillSG = "Equip-Skill";

	protected override void Awake()
	{
        base.Awake();

		CursorHandler.Instance.defaultCursorIndex = (int)CursorHandler.Cursors.Regular;

		if (!MasterAudio.SoundGroupExists(buyingItemSG))
			Instantiate(mainMenuSG);

		// Created only after the shop tutorial and only if no MissionsHandler exists yet.
		if (GlobalVars.ranShopTutorial && !(bool)FindObjectOfType(typeof(MissionsHandler)))
			Instantiate((GameObject)Resources.Load("MissionsManager"));
	}
}
