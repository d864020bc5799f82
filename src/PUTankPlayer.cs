/*
 * Player tank sets armor to base × aptitude × stacks, capped at 0.4, and displays it as a
 * percentage.
 */
using UnityEngine;

public class PUTankPlayer : PUTank
{
	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		PlayerStats.powerUpAttributes.armor = powerUpStats [0] * PlayerStats.playerAttributes.aptitude * stacks;
		
		// The cap is applied before display, so the shown value never exceeds 40.
		if (PlayerStats.powerUpAttributes.armor > 0.4f) {
			PlayerStats.powerUpAttributes.armor = 0.4f;
		}
		
		powerUpCurrentStats [0] = PlayerStats.powerUpAttributes.armor * 100;
		PlayerStats.UpdatePowerUpStats ();
	}
}
