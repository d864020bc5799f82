/*
 * Registers index 108 before the base loads stats, keeps one displayed stat, and offers an empty
 * particle hook.
 */
using UnityEngine;

public class PUReflect : PowerUpBase
{
	GameObject reflectParticlePrefabs;
	
	protected override void Awake ()
	{
		powerUpIndex = 108;
		base.Awake ();
		powerUpCurrentStats = new float[1];
		InitializeParticles ();
	}
	
	protected virtual void InitializeParticles ()
	{
	}
}
