/*
 * Player ruthlessness sets the critical chance bonus to base × aptitude × stacks and displays it
 * as a percentage.
 */
using UnityEngine;

public class PURuthlessnessPlayer : PURuthlessness
{
	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		PlayerStats.powerUpAttributes.criticalChance = powerUpStats [0] * PlayerStats.playerAttributes.aptitude * stacks;
		// A fraction of 0.1 shows as 10.
		powerUpCurrentStats[0] = PlayerStats.powerUpAttributes.criticalChance * 100;
		PlayerStats.UpdatePowerUpStats ();
	}
}
