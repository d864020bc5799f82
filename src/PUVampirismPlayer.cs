/*
 * Player vampirism sets life leech to base × aptitude × stacks and displays it as a percentage.
 */
using UnityEngine;

public class PUVampirismPlayer : PUVampirism
{	
	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		PlayerStats.powerUpAttributes.lifeLeech = powerUpStats [0] * PlayerStats.playerAttributes.aptitude * stacks;
		powerUpCurrentStats[0] = PlayerStats.powerUpAttributes.lifeLeech * 100;
		// Applies the leech to the player's live stats.
		PlayerStats.UpdatePowerUpStats ();
	}
}
