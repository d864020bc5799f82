/*
 * Counts onVigorCollect events within one run; onRunEnded sets progress to -1, which
 * CheckObjective raises to 0.
 */
using UnityEngine;

public class MissionVigor : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onVigorCollect += CheckObjective;
		GlobalStats.onRunEnded += MissionInvalid;
	}
	
	void MissionInvalid() {
		currentProgress = -1;
		CheckObjective();		
	}
	
	void OnDestroy() {
		GlobalStats.onVigorCollect -= CheckObjective;
		GlobalStats.onRunEnded -= MissionInvalid;
	}
}
