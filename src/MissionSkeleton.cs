/*
 * Calls CheckObjective on every onSkeletonKilled event while this mission exists.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionSkeleton : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onSkeletonKilled += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onSkeletonKilled -= CheckObjective;
	}
}
