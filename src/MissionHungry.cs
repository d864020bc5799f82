/*
 * Counts a beaten floor of any kind only if no potion was used since the previous floor event.
 * Using a potion sets drankPotion. The next floor event then gives no progress and clears the
 * flag, so the floor after it can count again.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionHungry : MissionRootClass
{
	bool drankPotion;
	
	void OnEnable()
	{
		GlobalStats.onFloorBeaten += CheckObjective;
		GlobalStats.onFloorBeatenCleared += CheckObjective;
		GlobalStats.onFloorBeatenPeaceful += CheckObjective;
		GlobalStats.onPotionUsed += MissionInvalid;
	}
	
	void MissionInvalid()
	{
		drankPotion = true;
	}
	
	protected override void CheckObjective()
	{
		if (drankPotion)
		{
			drankPotion = false;
			return;
		}
		base.CheckObjective();
	}
	
	void OnDestroy()
	{
		GlobalStats.onFloorBeaten -= CheckObjective;
		GlobalStats.onFloorBeatenCleared -= CheckObjective;
		GlobalStats.onFloorBeatenPeaceful -= CheckObjective;
		GlobalStats.onPotionUsed -= MissionInvalid;
	}
}
