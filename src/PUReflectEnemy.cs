/*
 * Enemy reflect sets the mob's hardness bonus to base stat times stacks, then reapplies its stats.
 */
using UnityEngine;

public class PUReflectEnemy : PUReflect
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
		// Assigned, not added, because stacks already holds the total.
		charHandler.PowerupAttributes.hardness = powerUpStats [0]  * stacks;
		charHandler.UpdateStats();
	}
}
