/*
 * Calls CheckObjective for each onMeleeGladiatorKilled event while this mission exists.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionGladiator : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onMeleeGladiatorKilled += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onMeleeGladiatorKilled -= CheckObjective;
	}
}
