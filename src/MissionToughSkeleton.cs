/*
 * Calls CheckObjective whenever onToughSkeletonKilled fires, and unsubscribes when destroyed.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionToughSkeleton : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onToughSkeletonKilled += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onToughSkeletonKilled -= CheckObjective;
	}
}
