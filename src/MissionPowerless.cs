/*
 * Adds one to progress for each of the three floor-beaten events, except that a floor event
 * following a power-up pickup adds nothing.
 */
using UnityEngine;

public class MissionPowerless : MissionRootClass {
	
	private bool pickedPowerUp;
	
	void OnEnable() {
		GlobalStats.onFloorBeaten += CheckObjective;
		GlobalStats.onFloorBeatenCleared += CheckObjective;
		GlobalStats.onFloorBeatenPeaceful += CheckObjective;
		GlobalStats.onPowerUpCollect += MissionInvalid;
	}
	
	void MissionInvalid() {
		pickedPowerUp = true;
	}
	
	/// <summary>
	/// A set flag uses up exactly one floor event without adding progress. The flag is then
	/// cleared, so the next floor event counts again.
	/// </summary>
	protected override void CheckObjective() {
		if (pickedPowerUp) {
			pickedPowerUp = false;
			return;
		}
		base.CheckObjective();
	}
	
	void OnDestroy() {
		GlobalStats.onFloorBeaten -= CheckObjective;
		GlobalStats.onFloorBeatenCleared -= CheckObjective;
		GlobalStats.onFloorBeatenPeaceful -= CheckObjective;
		GlobalStats.onPowerUpCollect -= MissionInvalid;
	}
}
