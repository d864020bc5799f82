/*
 * Adds one to progress for each onSkill4Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionSkill4 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onSkill4Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onSkill4Used -= CheckObjective;
	}
}
