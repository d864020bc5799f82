/*
 * Adds one to progress for each onPowerUpCollect event; nothing here resets progress when a run
 * ends.
 */
using UnityEngine;

public class MissionOverpowered : MissionRootClass {
	
	void OnEnable() {
		GlobalStats.onPowerUpCollect += CheckObjective;
	}
	
	void OnDestroy() {
		GlobalStats.onPowerUpCollect -= CheckObjective;
	}
}
