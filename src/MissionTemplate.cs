using UnityEngine;

/// <summary>
/// Contains the information of the given mission.
/// </summary>
[System.Serializable]
public class MissionTemplate {
	/// <summary>
	/// The mission identifier.
	/// </summary>
	public string missionId;
	/// <summary>
	/// The mission difficulty.
	/// </summary>
	public int missionDifficulty;
	/// <summary>
	/// The mission string identifier.
	/// </summary>
	public int missionStringId;

	/// <summary>
	/// The mission target progress.
	/// </summary>
	public int missionTargetProgress;
	/// <summary>
	/// The mission current progress.
	/// </summary>
	[HideInInspector]
	public int missionCurrentProgress;
	/// <summary>
	/// Saves if the mission has been completed.
	/// </summary>
	[HideInInspector]
	public bool missionCompleted;
	/// <summary>
	/// Saves if the mission is active.
	/// </summary>
	[HideInInspector]
	public bool missionActive;

	/// <summary>
	/// The name of the mission's class.
	/// </summary>
	[HideInInspector]
	public string className;
}
