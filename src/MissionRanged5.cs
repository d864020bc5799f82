/*
 * Adds one to progress for each onRanged5Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionRanged5 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onRanged5Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onRanged5Used -= CheckObjective;
	}
}
