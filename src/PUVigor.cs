/*
 * Registers index 111 before the base loads stats, keeps one displayed stat, and offers an empty
 * particle hook.
 */
using UnityEngine;

public class PUVigor : PowerUpBase
{
	GameObject vigorParticlePrefabs;
	
	protected override void Awake ()
	{
		powerUpIndex = 111;
		base.Awake ();
		powerUpCurrentStats = new float[1];
		
		InitializeParticles ();
	}
	
	protected virtual void InitializeParticles ()
	{
	}
}
