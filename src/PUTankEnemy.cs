/*
 * Enemy tank gives 0.1 armor per stack, capped at 0.4, and reapplies the mob's stats.
 */
using UnityEngine;

public class PUTankEnemy : PUTank
{
	MobCharacterHandler charHandler;

	protected override void Awake ()
	{
		charHandler = GetComponent<MobCharacterHandler> ();
		base.Awake ();
		// Replaces the loaded base after base.Awake.
		powerUpStats [0] = 0.1f;
	}

	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		charHandler.PowerupAttributes.armor = powerUpStats [0] * stacks;
		
		// At 0.1 per stack, the fourth stack reaches the cap and further stacks add nothing.
		if (charHandler.PowerupAttributes.armor > 0.4f) {
			charHandler.PowerupAttributes.armor = 0.4f;
		}

        charHandler.UpdateStats();
	}
}
