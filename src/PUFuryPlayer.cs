/*
 * Player fury sets the attack speed bonus to base × aptitude × stacks and shows it as a
 * percentage.
 */
using UnityEngine;

public class PUFuryPlayer : PUFury
{
	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		PlayerStats.powerUpAttributes.attackSpeed = powerUpStats [0] * PlayerStats.playerAttributes.aptitude * stacks;
		powerUpCurrentStats[0] = PlayerStats.powerUpAttributes.attackSpeed * 100;
		// Pushes the changed attributes into the player's live stats.
		PlayerStats.UpdatePowerUpStats ();
	}
}
