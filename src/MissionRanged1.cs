/*
 * Adds one to progress for each onRanged1Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionRanged1 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onRanged1Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onRanged1Used -= CheckObjective;
	}
}
