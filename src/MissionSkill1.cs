/*
 * Adds one to progress for each onSkill1Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionSkill1 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onSkill1Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onSkill1Used -= CheckObjective;
	}
}
