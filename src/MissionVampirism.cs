/*
 * Counts onVampirismCollect events within one run; onRunEnded sets progress to -1, which
 * CheckObjective raises to 0.
 */
using UnityEngine;

public class MissionVampirism : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onVampirismCollect += CheckObjective;
		GlobalStats.onRunEnded += MissionInvalid;
	}
	
	void MissionInvalid() {
		currentProgress = -1;
		CheckObjective();		
	}
	
	void OnDestroy() {
		GlobalStats.onVampirismCollect -= CheckObjective;
		GlobalStats.onRunEnded -= MissionInvalid;
	}
}
