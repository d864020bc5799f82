/*
 * Enemy intelligence sets the mob's experience multiplier bonus to base stat times stacks, then
 * reapplies the mob's stats.
 */
using UnityEngine;

public class PUIntelligenceEnemy : PUIntelligence
{
	MobCharacterHandler charHandler;
	
	protected override void Awake ()
	{
		charHandler = GetComponent<MobCharacterHandler> ();
		base.Awake ();
	}
	
	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		// Assigned rather than added, since stacks already counts every pickup.
		charHandler.PowerupAttributes.experienceMultiplier = powerUpStats [0] * stacks;
		charHandler.UpdateStats();
	}
}
