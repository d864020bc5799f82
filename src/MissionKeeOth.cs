/*
 * Each onKeeOthKilled event runs CheckObjective until this component is destroyed.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionKeeOth : MissionRootClass
{
	void OnEnable()
	{
		GlobalStats.onKeeOthKilled += CheckObjective;
	}
	
	void OnDestroy()
	{
		GlobalStats.onKeeOthKilled -= CheckObjective;
	}
}
