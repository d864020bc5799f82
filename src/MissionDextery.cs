/*
 * Counts onDexteryCollect events within one run; onRunEnded sets progress to -1, which
 * CheckObjective raises to 0.
 */
using UnityEngine;

public class MissionDextery : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onDexteryCollect += CheckObjective;
		GlobalStats.onRunEnded += MissionInvalid;
	}
	
	void MissionInvalid() {
		currentProgress = -1;
		CheckObjective();		
	}
	
	void OnDestroy() {
		GlobalStats.onDexteryCollect -= CheckObjective;
		GlobalStats.onRunEnded -= MissionInvalid;
	}
}
