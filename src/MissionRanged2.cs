/*
 * Adds one to progress for each onRanged2Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionRanged2 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onRanged2Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onRanged2Used -= CheckObjective;
	}
}
