/*
 * Enemy vampirism gives 0.2 life leech per stack and reapplies the mob's stats.
 */
using UnityEngine;

public class PUVampirismEnemy : PUVampirism
{
	MobCharacterHandler charHandler;
	
	protected override void Awake ()
	{
		charHandler = GetComponent<MobCharacterHandler> ();
		base.Awake ();
		// Set after base.Awake so it replaces the loaded base value.
		powerUpStats [0] = 0.2f;
	}
	
	public override void AddStack (int numberOfStacks)
	{
		base.AddStack (numberOfStacks);
		// Two stacks give 0.4; there is no cap.
		charHandler.PowerupAttributes.lifeLeech = powerUpStats [0] * stacks;
		charHandler.UpdateStats();
	}
}
