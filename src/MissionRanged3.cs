/*
 * Adds one to progress for each onRanged3Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionRanged3 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onRanged3Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onRanged3Used -= CheckObjective;
	}
}
