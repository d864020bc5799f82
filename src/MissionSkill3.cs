/*
 * Adds one to progress for each onSkill3Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionSkill3 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onSkill3Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onSkill3Used -= CheckObjective;
	}
}
