/*
 * Adds one to progress for each onSkill6Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionSkill6 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onSkill6Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onSkill6Used -= CheckObjective;
	}
}
