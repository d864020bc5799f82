/*
 * Enemy fury sets the mob's attack speed bonus to base stat times stacks and reapplies the mob's
 * stats.
 */
using UnityEngine;

public class PUFuryEnemy : PUFury
{
	MobCharacterHandler charHandler;

	protected override void Awake ()
	{
		// Fetched before base.Awake, which calls InitializeParticles and could reach subclass
		// code.
		charHandler = GetComponent<MobCharacterHandler> ();
		base.Awake ();
	}

	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		charHandler.PowerupAttributes.attackSpeed = powerUpStats [0] * stacks;
		// The new attribute takes effect only after UpdateStats.
		charHandler.UpdateStats();
	}
}
