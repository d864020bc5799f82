/*
 * Enemy vigor turns stacks into a health multiplier and refreshes both the mob's character stats
 * and its health handler.
 */
using UnityEngine;

public class PUVigorEnemy : PUVigor
{
	MobCharacterHandler charHandler;
	
    MobHealthHandler healthHandler;

	protected override void Awake ()
	{
		charHandler = GetComponent<MobCharacterHandler> ();
        healthHandler = GetComponent<MobHealthHandler>();
		base.Awake ();
	}
	
	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		// A multiplier: 1 means no bonus, so with base 0.1 two stacks give 1.2.
		charHandler.PowerupAttributes.health = 1 + powerUpStats [0] * stacks;
		charHandler.UpdateStats();
        // The health handler is refreshed after the character stats it depends on.
        healthHandler.UpdateStats();
	}
}
