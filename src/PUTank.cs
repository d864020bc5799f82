/*
 * Registers index 105 before the base loads stats, keeps one displayed stat, and offers an empty
 * particle hook.
 */
using UnityEngine;

public class PUTank : PowerUpBase
{
	GameObject tankParticlePrefabs;
	
	protected override void Awake ()
	{
		powerUpIndex = 105;
		base.Awake ();

		powerUpCurrentStats = new float[1];
		
		InitializeParticles ();
	}

	protected virtual void InitializeParticles ()
	{
	}

}
