/*
 * Adds one to progress for each onSword2Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionSword2 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onSword2Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onSword2Used -= CheckObjective;
	}
}
