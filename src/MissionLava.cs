/*
 * Each onLavaFloorBeaten event runs CheckObjective; OnDestroy removes the subscription.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionLava : MissionRootClass
{	
	void OnEnable()
	{
		GlobalStats.onLavaFloorBeaten += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onLavaFloorBeaten -= CheckObjective;
	}
}
