/*
 * Adds one to progress for each onSword5Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionSword5 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onSword5Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onSword5Used -= CheckObjective;
	}
}
