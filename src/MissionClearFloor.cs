/*
 * Calls CheckObjective each time onFloorBeatenCleared fires, and drops that subscription in
 * OnDestroy.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionClearFloor : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onFloorBeatenCleared += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onFloorBeatenCleared -= CheckObjective;
	}
}
