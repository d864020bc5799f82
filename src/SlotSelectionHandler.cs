/*
 * Runs the save-slot menu for three slots. It slides the slot panels in, loads a chosen slot and
 * moves to the scene that slot should start in, and resets a slot after a confirmed delete. Button
 * handlers map to slot indexes 0 to 2, so slots and hudTweeners need at least three entries.
 * Deletion goes through PopupHandler: the slot is remembered in slotToDelete, and ConfirmDeletion,
 * subscribed to onConfirm, does the reset.
 */
using UnityEngine;
using System.Collections;

public class SlotSelectionHandler : MonoBehaviour {
    public SlotItem[] slots;
    public GenericHudTweener[] hudTweeners;
    
    /// <summary>
    /// Holds -1 when no delete is pending.
    /// </summary>
    private int slotToDelete = -1;
    
	void Awake () {
        StartCoroutine(SummonSlots());
	}
    
    private IEnumerator SummonSlots () {
        // Panels start at 0.5, 0.6 and 0.7 seconds, one after another.
        yield return new WaitForSeconds(0.5f);
        hudTweeners[0].TweenIn();
        yield return new WaitForSeconds(0.1f);
        hudTweeners[1].TweenIn();
        yield return new WaitForSeconds(0.1f);
        hudTweeners[2].TweenIn();
    }
	
	private void FirstSlot () {
		SelectSlot(0);
	}
	
	private void SecondSlot () {
		SelectSlot(1);
	}
	
	private void ThirdSlot () {
		SelectSlot(2);
	}
	
	private void DeleteFirstSlot () {
		SelectDeleteSlot(0);
	}
	
	private void DeleteSecondSlot () {
		SelectDeleteSlot(1);
	}
	
	private void DeleteThirdSlot () {
		SelectDeleteSlot(2);
	}
	
	private void SelectDeleteSlot (int slotIndex) {
		// An unused slot has nothing to delete, so only a one-button notice is shown.
		if (!slots[slotIndex].HasBeenUsed) {
			PopupHandler.Instance.OpenPopup(LanguageDictionary.slotStrings[4], LanguageDictionary.slotStrings[5]);
			return;
		}
		slotToDelete = slotIndex;
		PopupHandler.Instance.OpenPopup(LanguageDictionary.slotStrings[6], LanguageDictionary.slotStrings[7], true);
		// Removing before adding keeps a single subscription however many times delete is pressed;
		// a deny clears onConfirm inside PopupHandler.
		PopupHandler.Instance.onConfirm -= ConfirmDeletion;
		PopupHandler.Instance.onConfirm += ConfirmDeletion;
	}
	
	private void ConfirmDeletion () {
		DeleteSlot(slotToDelete);
		slotToDelete = -1;
		// Detached after use, so a later unrelated confirm cannot delete a slot.
		PopupHandler.Instance.onConfirm -= ConfirmDeletion;
	}
	
	private void SelectSlot (int slotIndex) {
		// The slot is marked used and refreshed first, then playerSlot is set before the data and
		// character loads that follow.
		slots[slotIndex].SelectSlot();
		slots[slotIndex].UpdateSlot();
		PlayerStats.playerSlot = slotIndex;
		DataStore.Instance.LoadBasicData();
		PlayerStats.LoadCharacter(0);
		// First play shows the cutscene; after that the tutorial menu loads until all four
		// tutorial flags are set.
		if (PlayerStats.hasSeenIntro) {
			if (!(GlobalVars.ranBuffsTutorial && GlobalVars.ranMissionsTutorial && GlobalVars.ranShopTutorial && GlobalVars.ranSkillsTutorial))
				SceneChanger.Instance.LoadScene("0.2 - Menu Tutorial");
			else
				SceneChanger.Instance.LoadScene("0.2 - Menu");
		} else {
			SceneChanger.Instance.LoadScene("0.15 - Cutscene");
		}
	}
	
	public void DeleteSlot (int slotIndex) {
		// Resets rather than removes: each key gets its starting value, e.g. "pp" 5 and "dd" 1,
		// and "s" 0 makes the slot read as unused.
		string slotIndexString = slotIndex.ToString();
		PlayerPrefs.SetInt(slotIndexString + "rgpt", 0);
		PlayerPrefs.SetInt(slotIndexString + "rskt", 0);
		PlayerPrefs.SetInt(slotIndexString + "rspt", 0);
		PlayerPrefs.SetInt(slotIndexString + "rmst", 0);
		PlayerPrefs.SetInt(slotIndexString + "rbft", 0);
		PlayerPrefs.SetInt(slotIndexString + "s", 0);
		PlayerPrefs.SetInt(slotIndexString + "in", 0);//Intro
		PlayerPrefs.SetInt(slotIndexString + "pg", 0);
		PlayerPrefs.SetInt(slotIndexString + "pp", 5);
		PlayerPrefs.SetInt(slotIndexString + "dd", 1);
		PlayerPrefs.SetInt(slotIndexString + "resetMissions", 1);
		PlayerPrefs.SetInt(slotIndexString + "cam", 0);//Card Album
		// Keys combine the slot with character and item indexes in two digits, e.g. slot 0,
		// character 1, ranged weapon 2 gives "0c01rwa02".
		for (int i = 0; i < DataStore.Instance.playableCharacters.Length; i++) {
			PlayerPrefs.SetInt(slotIndexString + "c" + i.ToString("d2") + "l", 1);
			PlayerPrefs.SetFloat(slotIndexString + "c" + i.ToString("d2") + "e", 0);
			PlayerPrefs.SetInt(slotIndexString + "c" + i.ToString("d2") + "sp", 0);
			PlayerPrefs.SetInt(slotIndexString + "c" + i.ToString("d2") + "sk", 0);
			//TALENT TREES
			for (int j = 0; j < DataStore.Instance.playableCharacters[i].talentTrees.Length; j++) {
				//PASSIVE TALENTS
				for (int k = 0; k < DataStore.Instance.playableCharacters[i].talentTrees[j].treePassiveTalents.Length; k++) {
					PlayerPrefs.SetInt(slotIndexString + "c" + i.ToString("d2") + "t" + j.ToString("d2") + "s" + DataStore.Instance.playableCharacters[i].talentTrees[j].treePassiveTalents[k].talentId, 0);
				}
				//ACTIVE TALENTS
				for (int k = 0; k < DataStore.Instance.playableCharacters[i].talentTrees[j].treeActiveTalents.Length; k++) {
					PlayerPrefs.SetInt(slotIndexString + "c" + i.ToString("d2") + "t" + j.ToString("d2") + "s" + DataStore.Instance.playableCharacters[i].talentTrees[j].treeActiveTalents[k].talentId, 0);
					PlayerPrefs.SetInt(slotIndexString + "c" + i.ToString("d2") + "t" + j.ToString("d2") + "s" + DataStore.Instance.playableCharacters[i].talentTrees[j].treeActiveTalents[k].talentId + "e", 0);//EQUIP
				}
			}
			//WEAPONS
			//MELEE WEAPONS
			for (int j = 0; j < DataStore.Instance.playableCharacters[i].meleeWeapons.Length; j++) {
				PlayerPrefs.SetInt(slotIndexString + "c" + i.ToString("d2") + "mwu" + j.ToString("d2"), 0);
				PlayerPrefs.SetInt(slotIndexString + "c" + i.ToString("d2") + "mwe" + j.ToString("d2"), 0);
			}
			//RANGED WEAPONS
			for (int j = 0; j < DataStore.Instance.playableCharacters[i].rangedWeapons.Length; j++) {
				PlayerPrefs.SetInt(slotIndexString + "c" + i.ToString("d2") + "rwu" + j.ToString("d2"), 0);
				PlayerPrefs.SetInt(slotIndexString + "c" + i.ToString("d2") + "rwe" + j.ToString("d2"), 0);
				// Starting ammo is a tenth of the maximum, rounded, so a maximum of 30 gives 3.
				PlayerPrefs.SetInt(slotIndexString + "c" + i.ToString("d2") + "rwa" + j.ToString("d2"), Mathf.RoundToInt(DataStore.Instance.playableCharacters[i].rangedWeapons[j].weaponMaxAmmo * 0.1f));
			}
		}
		// Refreshes the panel, which now shows the new-slot prompt.
		slots[slotIndex].UpdateSlot();
	}
}
