/*
 * Player fire orbs scale base damage by aptitude and keep the holder under the dungeon's player
 * holder.
 */
using UnityEngine;

public class PUFireOrbPlayer : PUFireOrb
{
	protected override void Awake ()
	{
		fireOrbPrefabEnd = "PowerUps/PU-Fire-Orb";
		
		base.Awake ();
		// Scaled after base.Awake has filled the stats, and before any AddStack uses them.
		powerUpStats [0] *= PlayerStats.playerAttributes.aptitude;
	}
	
	void Start ()
	{
		orbHolder.transform.parent = DungeonGenerator.Instance.PlayerHolder;
	}
}
