/*
 * Player vigor sets a health multiplier of 1 + base × aptitude × stacks and shows only the bonus
 * as a percentage.
 */
using UnityEngine;

public class PUVigorPlayer : PUVigor
{	
	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		PlayerStats.powerUpAttributes.health = 1 + powerUpStats [0] * PlayerStats.playerAttributes.aptitude * stacks;
		// The 1 is subtracted, so 1.2 shows as 20.
		powerUpCurrentStats[0] = (PlayerStats.powerUpAttributes.health - 1) * 100;
		PlayerStats.UpdatePowerUpStats ();
	}
}
