/*
 * Adds one to progress for each onSword3Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionSword3 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onSword3Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onSword3Used -= CheckObjective;
	}
}
