/*
 * Calls CheckObjective for every onKnightKilled event while this mission exists.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionKnight : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onKnightKilled += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onKnightKilled -= CheckObjective;
	}
}
