/*
 * Calls CheckObjective for each onFloorBeatenPeaceful event, and removes that handler in
 * OnDestroy.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionPeaceFloor : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onFloorBeatenPeaceful += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onFloorBeatenPeaceful -= CheckObjective;
	}
}
