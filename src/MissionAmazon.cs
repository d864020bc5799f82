/*
 * Calls CheckObjective on every onRangedGladiatorKilled event and unsubscribes in OnDestroy.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionAmazon : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onRangedGladiatorKilled += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onRangedGladiatorKilled -= CheckObjective;
	}
}
