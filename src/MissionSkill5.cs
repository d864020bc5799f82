/*
 * Adds one to progress for each onSkill5Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionSkill5 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onSkill5Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onSkill5Used -= CheckObjective;
	}
}
