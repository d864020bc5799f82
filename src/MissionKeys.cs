/*
 * Runs CheckObjective for each onKeyCollected event; when a run ends it sets progress to -1 and
 * calls CheckObjective once more.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionKeys : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onKeyCollected += CheckObjective;
		GlobalStats.onRunEnded += MissionInvalid;
	}
	
	void MissionInvalid()
	{
		currentProgress = -1;
		CheckObjective();
	}
	
	void OnDestroy()
	{
		GlobalStats.onKeyCollected -= CheckObjective;
		GlobalStats.onRunEnded -= MissionInvalid;
	}
}
