/*
 * Adds one to progress for each onSword1Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionSword1 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onSword1Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onSword1Used -= CheckObjective;
	}
}
