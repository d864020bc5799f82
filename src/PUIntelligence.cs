/*
 * Registers index 112 before the base loads stats, keeps one displayed stat, and offers an empty
 * particle hook.
 */
using UnityEngine;

public class PUIntelligence : PowerUpBase
{
	GameObject intelligenceParticlePrefabs;
	
	protected override void Awake ()
	{
		powerUpIndex = 112;
		base.Awake ();
		powerUpCurrentStats = new float[1];
		InitializeParticles ();
	}
	
	protected virtual void InitializeParticles ()
	{
	}
}
