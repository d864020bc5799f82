/*
 * Registers index 104 before the base loads stats, keeps one displayed stat, and offers an empty
 * particle hook.
 */
using UnityEngine;

public class PUFury : PowerUpBase
{
	GameObject furyParticlePrefabs;
	private bool particlesInitialized;

	protected override void Awake ()
	{
		powerUpIndex = 104;
		base.Awake ();
		powerUpCurrentStats = new float[1];
		InitializeParticles ();
	}

	protected virtual void InitializeParticles ()
	{
	}
}
