/*
 * Enemy lightning hits only the Player layer, pools four enemy strikes under the projectiles
 * container, and fixes damage and radius.
 */
using UnityEngine;

public class PULightningStrikeEnemy : PULightningStrike
{
	protected override void Awake ()
	{
		layerToProc = 1 << LayerMask.NameToLayer ("Player");
		
		lightningStrikePrefabEnd = "PowerUps/PU-Lightning-Strike-Enemy";
		lightningStrikePrefabParentName = "_Projectiles";
		lightningStrikePrefabContainerName = "Enemy-LightningStrike";
		lightningStrikePrefabQuantity = 4;

		base.Awake ();

		// Set after base.Awake has loaded the stats; AddStack builds from these.
		powerUpStats[0] = 15;
		powerUpStats[1] = 4;
	}
}
