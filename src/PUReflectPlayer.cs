/*
 * Player reflect sets the hardness bonus to base × aptitude × stacks and displays it as a
 * percentage.
 */
using UnityEngine;

public class PUReflectPlayer : PUReflect
{
	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		PlayerStats.powerUpAttributes.hardness = powerUpStats [0]  * PlayerStats.playerAttributes.aptitude * stacks;
		powerUpCurrentStats[0] = PlayerStats.powerUpAttributes.hardness * 100;
		// Applies the new hardness to the player's live stats.
		PlayerStats.UpdatePowerUpStats ();
	}
}
