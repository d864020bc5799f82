using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Handles the displaying of missions. Missions Overview is the screen in Town 1.
/// </summary>
public class MissionsInterfaceHandler : MonoBehaviour {
	/// <summary>
	/// The tweener for showing/hiding the "Mission Complete!" window.
	/// </summary>
	public GenericHudTweener missionsTweener;
	/// <summary>
	/// The image the mission uses.
	/// </summary>
	public UISprite missionIcon;
	/// <summary>
	/// The label for the mission's title.
	/// </summary>
	public UILabel missionTitle;
	/// <summary>
	/// The label for the mission's description.
	/// </summary>
	public UILabel missionDescription;
	/// <summary>
	/// The label for the mission's gold reward.
	/// </summary>
	public UILabel missionGoldReward;
	/// <summary>
	/// The label for the mission's XP reward.
	/// </summary>
	public UILabel missionXPReward;
	/// <summary>
	/// The label for telling the player if the mission if brand new or it's already completed.
	/// </summary>
	public UILabel missionType;

	/// <summary>
	/// The back of the image for the window.
	/// </summary>
	public GameObject missionCompleteBack;
	private UISprite missionCompleteBackSprite;
	/// <summary>
	/// The front of the image for the window.
	/// </summary>
	public GameObject missionCompleteFore;
	private UISprite missionCompleteForeSprite;
	private GameObject missionCompleteHolder;

	/// <summary>
	/// The color for the "NEW MISSION!" title.
	/// </summary>
	public Color newMissionColor;
	/// <summary>
	/// The color for the "MISSION COMPLETE!" title.
	/// </summary>
	public Color completedMissionColor;

	/// <summary>
	/// Stores if the window is open (to prevent spammage when completing several missions at once).
	/// </summary>
	private bool isMissionWindowOpen;
	/// <summary>
	/// The time the mission window will remain open.
	/// </summary>
	public float timeToRemainOpen = 3f;
	/// <summary>
	/// Pending popups in arrival order; only the coroutine that opened the window drains it, later
	/// calls just enqueue.
	/// </summary>
	private List<MissionQueueItem> queueList;

	void Awake() {
		missionCompleteHolder = missionCompleteBack.transform.parent.gameObject;
		missionCompleteBackSprite = missionCompleteBack.GetComponent<UISprite>();
		missionCompleteBackSprite.alpha = 0f;
		missionCompleteForeSprite = missionCompleteFore.GetComponent<UISprite>();
		missionCompleteForeSprite.alpha = 0f;
		missionCompleteHolder.SetActive(false);
	}

	/// <summary>
	/// Completes the mission.
	/// </summary>
	/// <param name="stringId">String identifier.</param>
	/// <param name="difficulty">Difficulty.</param>
	/// <param name="currentProgress">Current progress.</param>
	/// <param name="targetProgress">Target progress.</param>
	/// <param name="lastMission">If set to <c>true</c> last mission.</param>
	public void CompleteMission(int stringId, int difficulty, int currentProgress, int targetProgress, bool lastMission = false){
		StartCoroutine(RunShowMission(stringId, difficulty, currentProgress, targetProgress, false, lastMission));

	}
	/// <summary>
	/// Shows the mission.
	/// </summary>
	/// <param name="stringId">String identifier.</param>
	/// <param name="difficulty">Difficulty.</param>
	/// <param name="currentProgress">Current progress.</param>
	/// <param name="targetProgress">Target progress.</param>
	public void ShowMission(int stringId, int difficulty, int currentProgress, int targetProgress){
		StartCoroutine(RunShowMission(stringId, difficulty, currentProgress, targetProgress));
	}

	/// <summary>
	/// Runs the showing of the mission.
	/// </summary>
	/// <returns>The show mission.</returns>
	/// <param name="stringId">String identifier.</param>
	/// <param name="difficulty">Difficulty.</param>
	/// <param name="currentProgress">Current progress.</param>
	/// <param name="targetProgress">Target progress.</param>
	/// <param name="isAdding">If set to <c>true</c> is adding.</param>
	/// <param name="lastMission">If set to <c>true</c> last mission.</param>
	private IEnumerator RunShowMission(int stringId, int difficulty, int currentProgress, int targetProgress, bool isAdding = true, bool lastMission = false){
		// Created lazily since the first request can arrive before any other setup touches it.
		if(queueList == null){
			queueList = new List<MissionQueueItem>();
		}
		queueList.Add(new MissionQueueItem(stringId, difficulty, currentProgress, targetProgress, isAdding, lastMission));

		// While a window is showing, this call's item stays queued and is shown by the running
		// loop.
		if(isMissionWindowOpen){
			yield break;
		} else {

			isMissionWindowOpen = true;

			// Real-time waits keep the popup moving while the game is paused at timescale 0.
			yield return StartCoroutine(GlobalVars.WaitForRealSeconds(0.1f));

			while(queueList.Count > 0){
				// filling the missions depending if it's adding a new mission or completing a new mission
				missionIcon.spriteName = queueList[0].stringId.ToString();
				missionTitle.text = LanguageDictionary.missionStrings[queueList[0].stringId];
				// A target of 1 uses a separate description key, (stringId + 1000) * 10, when
				// present, falling back to the normal stringId + 1000 key.
				if(queueList[0].targetProgress == 1){ // the first and second missions have different descriptions catching, so we must do this
					if(LanguageDictionary.missionStrings.ContainsKey((queueList[0].stringId + 1000) * 10)){
						missionDescription.text = string.Format(LanguageDictionary.missionStrings[(queueList[0].stringId + 1000) * 10], queueList[0].targetProgress.ToString(), queueList[0].currentProgress.ToString());
					} else {
						missionDescription.text = string.Format(LanguageDictionary.missionStrings[queueList[0].stringId + 1000], queueList[0].targetProgress.ToString(), queueList[0].currentProgress.ToString());
					}
				} else { // normal way of getting the description
					missionDescription.text = string.Format(LanguageDictionary.missionStrings[queueList[0].stringId + 1000], queueList[0].targetProgress.ToString(), queueList[0].currentProgress.ToString());
				}
				// Rewards shown match what CompleteMission pays: difficulty times the
				// per-difficulty amounts.
				missionGoldReward.text = string.Format (LanguageDictionary.missionStrings[1], (queueList[0].difficulty * MissionsHandler.Instance.goldPerDifficulty).ToString());
				missionXPReward.text = string.Format (LanguageDictionary.missionStrings[2], (queueList[0].difficulty * MissionsHandler.Instance.xpPerDifficulty).ToString());
				if(queueList[0].isAdding){
					missionCompleteHolder.SetActive(false);
					missionType.text = LanguageDictionary.missionStrings[8]; // "NEW MISSION!"
					missionType.color = newMissionColor;
				} else {
					missionType.text = LanguageDictionary.missionStrings[9]; // "MISSION COMPLETE!"
					missionCompleteHolder.SetActive(true);
					TweenAlpha.Begin(missionCompleteBack, 0.5f, 1f);
					missionCompleteBack.transform.localEulerAngles = Vector3.zero;
					TweenAlpha.Begin(missionCompleteFore, 0.5f, 1f);
					missionCompleteFore.transform.localEulerAngles = Vector3.zero;

					missionType.color = completedMissionColor;
				}
				missionsTweener.TweenIn();
				yield return StartCoroutine(GlobalVars.WaitForRealSeconds(0.4f));
				if(queueList[0].isAdding == false){
					MasterAudio.PlaySoundAndForget("Mission-Completed");
				}
				yield return StartCoroutine(GlobalVars.WaitForRealSeconds(timeToRemainOpen));
				TweenAlpha.Begin(missionCompleteBack, 0.5f, 0f);
				TweenAlpha.Begin(missionCompleteFore, 0.5f, 0f);
				missionsTweener.TweenOut();
				yield return StartCoroutine(GlobalVars.WaitForRealSeconds(0.5f));
				// The restart popup opens only after the last completion has finished fading out,
				// and it pauses the game.
				if(queueList[0].lastMission){
					MissionsHandler.Instance.ResetMissions(true);
				}
				missionCompleteHolder.SetActive(false);
				// Removed only after display so a call arriving mid-show sees the window open and
				// just enqueues.
				queueList.RemoveAt(0);
			}
			isMissionWindowOpen = false;
		}
	}
}
