/*
 * Player intelligence sets the experience multiplier bonus to base × aptitude × stacks and
 * displays it as a percentage.
 */
using UnityEngine;

public class PUIntelligencePlayer : PUIntelligence
{
	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		PlayerStats.powerUpAttributes.experienceMultiplier = powerUpStats [0] * PlayerStats.playerAttributes.aptitude * stacks;
		// 0.05 shows as 5.
		powerUpCurrentStats [0] = PlayerStats.powerUpAttributes.experienceMultiplier * 100;
		PlayerStats.UpdatePowerUpStats ();
	}
}
