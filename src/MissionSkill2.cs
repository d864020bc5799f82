/*
 * Adds one to progress for each onSkill2Used event, with no reset at run end.
 */
using UnityEngine;

public class MissionSkill2 : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onSkill2Used += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onSkill2Used -= CheckObjective;
	}
}
