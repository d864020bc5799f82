using System.Collections;
using UnityEngine;

/// <summary>
/// Pickup that stays hidden but active after collection until its particles play out.
/// </summary>
public class PowerUpItem : MonoBehaviour
{

	public ParticleHandler continuousParticles;
    public ParticleHandler collectParticles;
    public GameObject meshObject;

    private GameObject myGameObject;

	void Awake()
	{
        myGameObject = gameObject;
	}

    void OnEnable()
    {
        meshObject.SetActive(true);
        continuousParticles.Play(true);
    }

    void OnTriggerEnter(Collider col)
    {
        // Runs for any collider entering the trigger and grants one power-up to that object before
        // hiding the mesh and swapping particle effects; a hidden mesh means it was collected.
        if(!meshObject.activeSelf)
            return;
        PowerUpHandler.Instance.PickupPowerup(col.gameObject, true, 1);
        continuousParticles.Stop(true);
        collectParticles.Play(true);
        meshObject.SetActive(false);
        // The object stays active for 4 seconds so the collect particles can finish before it is
        // disabled.
        StartCoroutine(Deactivate());
    }

    IEnumerator Deactivate()
    {
        yield return new WaitForSeconds(4f);

        myGameObject.SetActive(false);
    }
}
