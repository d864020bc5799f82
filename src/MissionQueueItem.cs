using UnityEngine;

/// <summary>
/// The object for the mission queue on MissionsInterfaceHandler, so missions don't appear when their opportunity is gone.
/// </summary>
public class MissionQueueItem {
	/// <summary>
	/// The string identifier, difficulty, current progress and target progress.
	/// </summary>
	public int stringId, difficulty, currentProgress, targetProgress;
	/// <summary>
    /// If set to <c>true</c> this is adding.
    /// </summary>
	public bool isAdding, lastMission;

	/// <summary>
	/// Initializes a new instance of the <see cref="MissionQueueItem"/> class.
	/// </summary>
	/// <param name="sId">String identifier.</param>
	/// <param name="d">Difficulty.</param>
	/// <param name="cP">Current progress.</param>
	/// <param name="tP">Target progress.</param>
	/// <param name="isAdd">If set to <c>true</c> is add.</param>
	/// <param name="isLast">If set to <c>true</c> is last.</param>
	public MissionQueueItem(int sId, int d, int cP, int tP, bool isAdd, bool isLast){
		// Plain data copied at enqueue time, so later changes to the mission do not alter what the
		// popup shows.
		stringId = sId;
		difficulty = d;
		currentProgress = cP;
		targetProgress = tP;
		isAdding = isAdd;
		lastMission = isLast;
	}
}
