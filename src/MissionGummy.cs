/*
 * Calls CheckObjective each time onGummyKilled fires until this mission is destroyed.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionGummy : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onGummyKilled += CheckObjective;
		
	}
	
	void OnDestroy()
	{
		GlobalStats.onGummyKilled -= CheckObjective;
	}
}
