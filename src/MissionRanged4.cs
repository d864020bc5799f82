/*
 * Adds one to progress for each onRanged4Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionRanged4 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onRanged4Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onRanged4Used -= CheckObjective;
	}
}
