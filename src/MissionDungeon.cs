/*
 * Calls CheckObjective whenever onDungeonFloorBeaten fires, and removes the handler again in
 * OnDestroy.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionDungeon : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onDungeonFloorBeaten += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onDungeonFloorBeaten -= CheckObjective;
	}
}
