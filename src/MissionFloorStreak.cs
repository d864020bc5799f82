/*
 * Runs CheckObjective for every beaten floor, whether it was cleared, plain or peaceful. When a
 * run ends, it sets progress to -1 and then calls CheckObjective once more.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionFloorStreak : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onFloorBeatenCleared += CheckObjective;
		GlobalStats.onFloorBeaten += CheckObjective;
		GlobalStats.onFloorBeatenPeaceful += CheckObjective;
		GlobalStats.onRunEnded += MissionInvalid;
	}
	
	void MissionInvalid()
	{
		currentProgress = -1;
		CheckObjective();
	}
	
	void OnDestroy()
	{
		GlobalStats.onFloorBeatenCleared -= CheckObjective;
		GlobalStats.onFloorBeaten -= CheckObjective;
		GlobalStats.onFloorBeatenPeaceful -= CheckObjective;
		GlobalStats.onRunEnded -= MissionInvalid;
	}
}
