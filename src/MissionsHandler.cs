using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Main handler for the missions, it keeps track of the missions active (via keeping their classes as components on the missionHolder GameObject Component).
/// </summary>
public class MissionsHandler : MonoBehaviour {
	/// <summary>
	/// GameObject that is instantiated to "SpriteGlows" (sprite backgrounds).
	/// </summary>
	public GameObject sgCreator;

	// differences between missions, name (when used as a component on the MissionsHandler) and the id (typeA => typeA20)
		// created in the Unity Editor, via a list in the Mission Component
	/// <summary>
	/// List of possible missions.
	/// </summary>
	public MissionTemplate[] missionsList;

	/// <summary>
	/// The available missions sorted by difficulty.
	/// </summary>
	private Dictionary<int, List<MissionTemplate>> availableMissions;
	/// <summary>
	/// Same list instance as activeMissions' index space: index i here matches index i in
	/// ActiveMissionsClass, and both are compacted together on removal.
	/// </summary>
	public List<MissionTemplate> ActiveMissions { get { return activeMissions; } } // Acess to the active missions
	public List<MissionRootClass> ActiveMissionsClass { get { return activeMissionsClass; } } // Acess to the active missions
	private int currentDifficulty; // Stores the current difficulty level for missions
	private int maxDifficulty; // Stores the max. difficulty for missions

	/// <summary>
	/// Parallel to activeMissionsClass: both lists are always added to and removed from at the same
	/// position, so an index names the same mission in each.
	/// </summary>
	private List<MissionTemplate> activeMissions; // this is used for saving
	private List<MissionRootClass> activeMissionsClass; // this is used for progress & getting stuff done
	// Saved Per Player Profile:
		// Index => Id, 1 for adding | 0 for completed. If completed, there's another entry:
		// Index (lower letter)c => 1 for completed
		// targetProgress is checked via getting the value of id on the playerprefs, if it's there the player completed.
			// also, on a target set change, the new quest for the same index will be on the correct place.

	private GameObject myGameObject; // cache for gameObject
	private MissionsInterfaceHandler missionsInterface;
	
	private static MissionsHandler instance; // Acess reference for GlobalVars as a GameObject
	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <value>The instance.</value>
	public static MissionsHandler Instance { get { return instance; } }

	/// <summary>
	/// The amount of XP given by 1 in difficulty.
	/// </summary>
	public int xpPerDifficulty = 700;
	/// <summary>
	/// The amount of gold given by 1 in difficulty.
	/// </summary>
	public int goldPerDifficulty = 50;
	/// <summary>
	/// The maximum missions active.
	/// </summary>
	[HideInInspector]
	public int maxMissionsActive = 3;
	
	/// <summary>
	/// Runs once per process since the object survives scene loads; the id suffix appended below
	/// would otherwise be applied twice.
	/// </summary>
	void Awake() {
		DontDestroyOnLoad(gameObject);
		Instantiate(sgCreator);

		instance = this;
		myGameObject = gameObject;
		missionsInterface = GetComponent<MissionsInterfaceHandler>();

		// getting the max. difficulty
		for(int i = 0; i < missionsList.Length; i++){
			if(missionsList[i].missionDifficulty > maxDifficulty){
				maxDifficulty = missionsList[i].missionDifficulty;
			}
		}

		for(int i = 0; i < missionsList.Length; i++){
			// Order matters: className keeps the bare id for the component lookup before missionId
			// gets the target progress appended, e.g. "typeA" with target 20 becomes "typeA20".
			missionsList[i].className = missionsList[i].missionId;
			missionsList[i].missionId += missionsList[i].missionTargetProgress.ToString();
		}
	}

	/// <summary>
	/// Called when level is loaded.
	/// </summary>
	/// <param name="level">Level.</param>
	void OnLevelWasLoaded(int level) {
		// Scenes 0 and 1 tear missions down; 2 and above run them, but only once the shop tutorial
		// is done, and outside scene 2 only after the missions tutorial too.
		if(level >= 2){ // if main menu or further
			if(GlobalVars.ranShopTutorial == false){
				return; // we don't want to start counting when we haven't gone to the shop for the first time, yet.
			} else if(level != 2 && GlobalVars.ranMissionsTutorial == false){
				return; // only runs missions when you are on the first town if you did not run the Missions Tutorial ever yet.
			}

			// A pending reset flag wipes every saved flag and progress for this slot before
			// restarting from difficulty 0.
			if(PlayerPrefs.GetInt(PlayerStats.playerSlotString + "resetMissions", 0) == 1){ // resets the missions
				for(int i = 0; i < missionsList.Length; i++){
					PlayerPrefs.SetInt(PlayerStats.playerSlotString + "ma" + missionsList[i].missionId, 0);
					PlayerPrefs.SetInt(PlayerStats.playerSlotString + "mc" + missionsList[i].missionId, 0);
					PlayerPrefs.SetInt(PlayerStats.playerSlotString + "mp" + missionsList[i].missionId, 0);
					missionsList[i].missionActive = false;
					missionsList[i].missionCompleted = false;
					missionsList[i].missionCurrentProgress = 0;
				}
				PlayerPrefs.SetInt(PlayerStats.playerSlotString + "resetMissions", 0);
				currentDifficulty = 0;
				FirstStartMissions();
			} else if(lastSelectedSlot != PlayerStats.playerSlot){ // if first time running.
				currentDifficulty = 0;
				FirstStartMissions();
			}
		} else { // if on story or character select
			// Destroys the per-mission components so progress tracking stops outside gameplay
			// scenes; the -1 slot forces a rebuild on the next eligible scene.
			while(activeMissionsClass != null && activeMissionsClass.Count > 0){
				Destroy(activeMissionsClass[0]);
				activeMissionsClass.RemoveAt(0);
			}
			lastSelectedSlot = -1;
		}
	}
	
	/// <summary>
	/// The index of the last player profile to run missions.
	/// </summary>
	private int lastSelectedSlot = -1;
	/// <summary>
	/// Used for running missions when switching player profile.
	/// It removes all active missions and re-add them.
	/// </summary>
	void FirstStartMissions(){
		lastSelectedSlot = PlayerStats.playerSlot; // stores the current slot so the missions won't be added again
		PlayerPrefs.SetInt(PlayerStats.playerSlotString + "ml", 1);

		activeMissions = new List<MissionTemplate>(maxMissionsActive);
		activeMissionsClass = new List<MissionRootClass>(maxMissionsActive);
		// Buckets run from 0 to maxDifficulty inclusive, so a difficulty of 3 needs four lists;
		// the capacity argument is only a hint.
		availableMissions = new Dictionary<int, List<MissionTemplate>>(maxDifficulty);

		for(int i = 0; i <= maxDifficulty; i++){
			availableMissions.Add(i, new List<MissionTemplate>());
		}

		// Getting if the mission is active and the current progress if it was complete, for the
		// slot now loaded.
		for(int i = 0; i < missionsList.Length; i++){
			// Save keys are slot string + "ma"/"mc"/"mp" + full id, so two missions sharing a
			// class but with different targets are stored apart.
			missionsList[i].missionActive = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "ma" + missionsList[i].missionId, 0) == 1? true: false;
			missionsList[i].missionCompleted = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "mc" + missionsList[i].missionId, 0) == 1? true: false;
			missionsList[i].missionCurrentProgress = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "mp" + missionsList[i].missionId, 0);
			if(!missionsList[i].missionActive && !missionsList[i].missionCompleted){
				availableMissions[missionsList[i].missionDifficulty].Add(missionsList[i]);
			} else if(missionsList[i].missionActive){
				activeMissions.Add(missionsList[i]);

				// The component type is looked up by name as "Mission" + className; a class
				// missing under that name yields null and later dereferences fail.
				MissionRootClass missionClass = myGameObject.AddComponent("Mission" + activeMissions[activeMissions.Count - 1].className) as MissionRootClass;
				activeMissionsClass.Add(missionClass);
				
				activeMissionsClass[activeMissionsClass.Count - 1].currentProgress = missionsList[i].missionCurrentProgress;
				// Target is scaled and rounded up, e.g. 20 with a multiplier of 1.5 gives 30; the
				// same formula is repeated wherever target is shown.
				activeMissionsClass[activeMissionsClass.Count - 1].targetProgress = Mathf.CeilToInt(missionsList[i].missionTargetProgress * GlobalStats.missionMultiplier);
				// Restored missions take indexes in missionsList order, which is not necessarily
				// their order before the save.
				activeMissionsClass[activeMissionsClass.Count - 1].index = activeMissionsClass.Count - 1;
			}
		}

		int missionsAdding = maxMissionsActive - activeMissions.Count;
		for(int i = 0; i < missionsAdding; i++){ // adding new missions if needed
			// Failing to add means no missions are left at all; the restart popup opens without
			// pausing and only if none are active.
			if(!AddMission()){ // broken, resets.
				ResetMissions(false); break;
			}
		}
	}

	public void UpdateMission(int index, int curProgress, int tgtProgress){
		// Out-of-range indexes are ignored, so a stale index from a removed mission does nothing.
		if(activeMissions.Count <= index) return;

		activeMissions[index].missionCurrentProgress = curProgress;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString + "mp" + activeMissions[index].missionId, curProgress);
	}

	/// <summary>
	/// Completes the mission. It gives the rewards, stores the mission as complete and calls the interface to tell the player that the mission was done.
	/// </summary>
	/// <param name="index">Index.</param>
	public void CompleteMission(int index){
		if(activeMissions.Count <= index) return;

		if(!activeMissions[index].missionCompleted){
			int missionNameId = activeMissions[index].missionStringId;
			int missionDifficulty = activeMissions[index].missionDifficulty;
			int missionCurrentProgress = activeMissions[index].missionCurrentProgress;
			// Captured before RemoveActiveMission so the completion popup still has the mission's
			// data after it leaves the list.
			int missionTargetProgress = Mathf.CeilToInt(activeMissions[index].missionTargetProgress * GlobalStats.missionMultiplier);

			bool lastMission = false;
			
			activeMissions[index].missionCompleted = true;
			activeMissions[index].missionActive = false;

			PlayerPrefs.SetInt(PlayerStats.playerSlotString + "mc" + activeMissions[index].missionId, 1);
			PlayerPrefs.SetInt(PlayerStats.playerSlotString + "ma" + activeMissions[index].missionId, 0);

			PlayerStats.GainGold(activeMissions[index].missionDifficulty * goldPerDifficulty);
			PlayerStats.GainExperience(activeMissions[index].missionDifficulty * xpPerDifficulty);

			// Must run before the last-mission check so the count reflects the mission just
			// finished.
			RemoveActiveMission(index);
			if(HasMissionsAvailable() == false && activeMissions.Count == 0){
				lastMission = true;
			}
			missionsInterface.CompleteMission(missionNameId, missionDifficulty, missionCurrentProgress, missionTargetProgress, lastMission);
			// Refills the freed slot; when none is available it returns false and the restart is
			// left to the popup's lastMission flag.
			AddMission();
		}
	}

	/// <summary>
	/// Determines whether there is any mission available.
	/// </summary>
	/// <returns><c>true</c> if there is mission available; otherwise, <c>false</c>.</returns>
	public bool HasMissionsAvailable(){
		// Side effect: advances currentDifficulty past empty buckets, so after a true result
		// currentDifficulty names a non-empty bucket. It never moves back down.
		bool ret = true;
		if(currentDifficulty <= maxDifficulty){
			while(availableMissions[currentDifficulty].Count == 0){
				currentDifficulty++;
				if(currentDifficulty > maxDifficulty){
					ret = false;
					break;
				}
			}
		} else {
			ret = false;
		}
		return ret;
	}
	/// <summary>
	/// Adds a mission, verifying if there is one left.
	/// </summary>
	public bool AddMission(){
		bool ret = HasMissionsAvailable();
		if(ret){
			// Picks a random mission from the lowest non-empty difficulty, so harder missions
			// appear only once easier ones run out.
			activeMissions.Add(availableMissions[currentDifficulty][Random.Range(0, availableMissions[currentDifficulty].Count)]); 
			activeMissions[activeMissions.Count - 1].missionActive = true;
			PlayerPrefs.SetInt(PlayerStats.playerSlotString + "ma" + activeMissions[activeMissions.Count - 1].missionId, 1);

			// Taken out of the pool so the same mission cannot be picked twice while active.
			RemoveAvailableMission(activeMissions[activeMissions.Count - 1].missionId, activeMissions[activeMissions.Count - 1].missionDifficulty);

			MissionRootClass missionClass = myGameObject.AddComponent("Mission" + activeMissions[activeMissions.Count - 1].className) as MissionRootClass;
			activeMissionsClass.Add(missionClass);
			
			// The new component's index equals its position at the end of both parallel lists.
			activeMissionsClass[activeMissionsClass.Count - 1].index = activeMissionsClass.Count - 1;
			activeMissionsClass[activeMissionsClass.Count - 1].targetProgress = Mathf.CeilToInt(activeMissions[activeMissions.Count - 1].missionTargetProgress * GlobalStats.missionMultiplier);

			missionsInterface.ShowMission(activeMissions[activeMissions.Count - 1].missionStringId, activeMissions[activeMissions.Count - 1].missionDifficulty, 
			                              activeMissions[activeMissions.Count - 1].missionCurrentProgress, 
			                              Mathf.CeilToInt(activeMissions[activeMissions.Count - 1].missionTargetProgress * GlobalStats.missionMultiplier));
		}
		return ret;
	}
	/// <summary>
	/// Removes the active mission.
	/// </summary>
	/// <param name="missionIndex">Mission index.</param>
	public void RemoveActiveMission(int missionIndex){
		activeMissions.RemoveAt(missionIndex);
		activeMissionsClass.RemoveAt(missionIndex);
		// Re-numbers the remaining components so each index still matches its list position after
		// the removal shifts them down.
		for(int i = 0; i < activeMissionsClass.Count; i++){
			activeMissionsClass[i].index = i;
		}
	}
	/// <summary>
	/// Removes the available mission (to prevent duplicates).
	/// </summary>
	/// <param name="id">Id.</param>
	public void RemoveAvailableMission(string id, int difficulty){
		for(int i = 0; i < availableMissions[difficulty].Count; i++){
			if(availableMissions[difficulty][i].missionId == id){
				availableMissions[difficulty].RemoveAt(i);
				break;
			}
		}
	}

	/// <summary>
	/// Opens a window telling the player that there are no more missions left and asks if they want to retry all missions all over again.
	/// </summary>
	public void ResetMissions(bool pauseGame = true){
		print("Antes de verificar se tem missoes ativas");
		// Only offers the restart when nothing is active; otherwise the call does nothing.
		if(activeMissions.Count > 0) return;
		print("Reset Missions abrindo popup");
		PopupHandler.Instance.OpenPopup(LanguageDictionary.missionStrings[10], LanguageDictionary.missionStrings[11], false);
		// The handler unsubscribes itself in RunResetMissions, so each popup fires the reset once.
		PopupHandler.Instance.onOk += RunResetMissions;
		if(pauseGame){
			Time.timeScale = 0f; // pausa do jogo
		}
	}

	/// <summary>
	/// Runs the resetting of the missions.
	/// </summary>
	private void RunResetMissions(){
		// Undoes the pause set by ResetMissions; a timescale left at 0 would freeze the game after
		// the restart.
		if(Time.timeScale == 0f) {
			Time.timeScale = 1f;
		}
		PopupHandler.Instance.onOk -= RunResetMissions;
		// Reset clears every mission for this slot, including completed ones, then rebuilds from
		// difficulty 0.
		GlobalStats.CompletedAllMissions();
		for(int i = 0; i < missionsList.Length; i++){
			missionsList[i].missionActive = false;
			missionsList[i].missionCompleted = false;
			missionsList[i].missionCurrentProgress = 0;

			PlayerPrefs.SetInt(PlayerStats.playerSlotString + "ma" + missionsList[i].missionId, 0);
			PlayerPrefs.SetInt(PlayerStats.playerSlotString + "mc" + missionsList[i].missionId, 0);
			PlayerPrefs.SetInt(PlayerStats.playerSlotString + "mp" + missionsList[i].missionId, 0);
		}
		currentDifficulty = 0;
		FirstStartMissions();
	}
}
