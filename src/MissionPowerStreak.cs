/*
 * Counts onPowerUpCollect events within one run; onRunEnded sets progress to -1, which
 * CheckObjective raises back to 0.
 */
using UnityEngine;

public class MissionPowerStreak : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onPowerUpCollect += CheckObjective;
		GlobalStats.onRunEnded += MissionInvalid;
	}
	
	void MissionInvalid() {
		currentProgress = -1;
		CheckObjective();		
	}
	
	void OnDestroy() {
		GlobalStats.onRunEnded -= MissionInvalid;
		GlobalStats.onPowerUpCollect -= CheckObjective;
	}
}
