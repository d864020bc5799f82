/*
 * Calls CheckObjective whenever onMutantGladiatorKilled fires, and unsubscribes again in
 * OnDestroy.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionMutantGladiator : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onMutantGladiatorKilled += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onMutantGladiatorKilled -= CheckObjective;
	}
}
