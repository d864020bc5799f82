/*
 * Each onEnemyKilledHole event runs CheckObjective; the handler is removed in OnDestroy.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionHoleKill : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onEnemyKilledHole += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onEnemyKilledHole -= CheckObjective;
	}
}
