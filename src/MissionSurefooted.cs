/*
 * Counts a beaten floor of any kind only if no dodge was used since the previous floor event.
 * Using a dodge sets usedDodge. The next floor event then gives no progress and clears the flag,
 * so the floor after it can count again.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionSurefooted : MissionRootClass
{
	bool usedDodge;
	
	void OnEnable()
	{
		GlobalStats.onFloorBeaten += CheckObjective;
		GlobalStats.onFloorBeatenCleared += CheckObjective;
		GlobalStats.onFloorBeatenPeaceful += CheckObjective;
		GlobalStats.onDodgeUsed += MissionInvalid;
	}
	
	void MissionInvalid()
	{
		usedDodge = true;
	}
	
	protected override void CheckObjective()
	{
		if (usedDodge)
		{
			usedDodge = false;
			return;
		}
		base.CheckObjective();
	}
	
	void OnDestroy()
	{
		GlobalStats.onFloorBeaten -= CheckObjective;
		GlobalStats.onFloorBeatenCleared -= CheckObjective;
		GlobalStats.onFloorBeatenPeaceful -= CheckObjective;
		GlobalStats.onDodgeUsed -= MissionInvalid;
	}
}
