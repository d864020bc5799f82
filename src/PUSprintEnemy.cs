/*
 * Enemy sprint sets the mob's movement speed bonus to base stat times stacks and reapplies the
 * mob's stats.
 */
using UnityEngine;

public class PUSprintEnemy : PUSprint
{
    MobCharacterHandler charHandler;
	protected override void Awake ()
	{
        // Fetched before base.Awake, which runs the particle setup.
        charHandler = GetComponent<MobCharacterHandler>();
		base.Awake ();
	}

	/// <summary>
	/// With base 0.1, three stacks give a 0.3 movement bonus.
	/// </summary>
	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
        charHandler.PowerupAttributes.movementSpeed = powerUpStats[0] * stacks;
        charHandler.UpdateStats();
	}
}
