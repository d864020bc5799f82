/*
 * Each onNecromancerKilled event runs CheckObjective until this component is destroyed.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionNecromancer : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onNecromancerKilled += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onNecromancerKilled -= CheckObjective;
	}
}
