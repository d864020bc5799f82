/*
 * Player sprint sets the movement speed bonus to base × aptitude × stacks and shows it as a
 * percentage.
 */
using UnityEngine;

public class PUSprintPlayer : PUSprint
{
	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		PlayerStats.powerUpAttributes.movementSpeed = powerUpStats [0] * PlayerStats.playerAttributes.aptitude * stacks;
		powerUpCurrentStats[0] = PlayerStats.powerUpAttributes.movementSpeed * 100;
		// Applies the new speed to the player's live stats.
		PlayerStats.UpdatePowerUpStats ();
	}
}
