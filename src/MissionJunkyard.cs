/*
 * Calls CheckObjective whenever onJunkyardFloorBeaten fires, and drops the handler in OnDestroy.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionJunkyard : MissionRootClass
{	
	void OnEnable()
	{
		GlobalStats.onJunkyardFloorBeaten += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onJunkyardFloorBeaten -= CheckObjective;
	}
}
