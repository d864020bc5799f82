/*
 * Registers index 106 before the base loads stats, keeps one displayed stat, and offers an empty
 * particle hook.
 */
using UnityEngine;

public class PUVampirism : PowerUpBase
{
	GameObject vampirismParticlePrefabs;
	
	protected override void Awake ()
	{
		powerUpIndex = 106;
		base.Awake ();
		powerUpCurrentStats = new float[1];
		
		InitializeParticles ();
	}

	protected virtual void InitializeParticles ()
	{
	}
}
