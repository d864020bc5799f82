/*
 * Enemy ruthlessness sets the mob's critical chance bonus to base stat times stacks, then
 * reapplies its stats.
 */
using UnityEngine;

public class PURuthlessnessEnemy : PURuthlessness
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
		// Assigned rather than added, since stacks counts all pickups.
		charHandler.PowerupAttributes.criticalChance = powerUpStats [0] * stacks;
		charHandler.UpdateStats();
	}
}
