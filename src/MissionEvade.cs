/*
 * Each onAttackEvaded event runs CheckObjective; OnDestroy removes that handler.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionEvade : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onAttackEvaded += CheckObjective;
	}

	void OnDestroy()
	{
		GlobalStats.onAttackEvaded -= CheckObjective;
	}
}
