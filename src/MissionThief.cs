/*
 * Each onThiefKilled event runs CheckObjective; OnDestroy removes the handler.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionThief : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onThiefKilled += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onThiefKilled -= CheckObjective;
	}
}
