/*
 * Adds one to progress for each onSword4Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionSword4 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onSword4Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onSword4Used -= CheckObjective;
	}
}
