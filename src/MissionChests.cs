/*
 * Runs CheckObjective for each onChestOpened event; when a run ends it sets progress to -1 and
 * then calls CheckObjective once more.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionChests : MissionRootClass
{	
	void OnEnable()
	{
		GlobalStats.onChestOpened += CheckObjective;
		GlobalStats.onRunEnded += MissionInvalid;
	}
	
	void MissionInvalid()
	{
		currentProgress = -1;
		CheckObjective();
	}

	void OnDestroy()
	{
		GlobalStats.onChestOpened -= CheckObjective;
		GlobalStats.onRunEnded -= MissionInvalid;
	}
}
