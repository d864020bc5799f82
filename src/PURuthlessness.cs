/*
 * Registers index 107 before the base loads stats, keeps one displayed stat, and offers an empty
 * particle hook.
 */
using UnityEngine;

public class PURuthlessness : PowerUpBase
{
	GameObject ruthlessnessParticlePrefabs;
	
	protected override void Awake ()
	{
		powerUpIndex = 107;
		base.Awake ();
		powerUpCurrentStats = new float[1];
		InitializeParticles ();
	}
	
	protected virtual void InitializeParticles ()
	{
	}
}
