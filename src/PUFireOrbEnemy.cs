/*
 * Enemy fire orbs use the enemy prefab and fixed damage and radius, and the holder follows the
 * enemy's parent.
 */
using UnityEngine;

public class PUFireOrbEnemy : PUFireOrb
{
	protected override void Awake ()
	{
		// Set before base.Awake, which loads the prefab from this path.
		fireOrbPrefabEnd = "PowerUps/PU-Fire-Orb-Enemy";
		
		base.Awake ();
		
		// Written after base.Awake so these values replace the loaded stats.
		powerUpStats [0] = 20;
        powerUpStats[1] = 3;
	}
	
	void Start ()
	{
		orbHolder.transform.parent = myTransform.parent;
	}
}
