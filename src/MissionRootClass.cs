/*
 * Each CheckObjective call adds one to progress, caps it at targetProgress and reports it to
 * MissionsHandler. When progress reaches the target, the mission is completed once.
 */
using UnityEngine;

public class MissionRootClass : MonoBehaviour {

	[HideInInspector]
	public int index;
	[HideInInspector]
	public int currentProgress = 0;
	[HideInInspector]
	public int targetProgress;
	
	private bool completed = false;
	
	protected virtual void CheckObjective() {
		if (completed) return;
		currentProgress += 1;
		if (currentProgress >= targetProgress) {
			currentProgress = targetProgress;
		}
		
		MissionsHandler.Instance.UpdateMission(index, currentProgress, targetProgress);
		
		if (currentProgress == targetProgress) {
			completed = true;
			currentProgress = targetProgress;
			MissionsHandler.Instance.CompleteMission(index);
			// Removes only this component; Unity then runs the subclass OnDestroy, which
			// unsubscribes its event handlers.
			Destroy(this);
		}
	}
}
