/*
 * Calls CheckObjective on each onIceKingKilled event and unsubscribes when destroyed.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionIceKing : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onIceKingKilled += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onIceKingKilled -= CheckObjective;
	}
}
