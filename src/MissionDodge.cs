/*
 * Calls CheckObjective on each onAttackDodged event until this component is destroyed.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionDodge : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onAttackDodged += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onAttackDodged -= CheckObjective;
	}
}
