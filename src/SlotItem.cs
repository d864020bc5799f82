/*
 * Shows one save slot's summary, read from PlayerPrefs keys prefixed with the slot number. A slot
 * counts as used when its "s" key is non-zero. Used slots show the character level, gold and "dd"
 * values; unused ones show a new-game prompt.
 */
using UnityEngine;

public class SlotItem : MonoBehaviour {
	public int slotIndex;
	private string slotIndexString;
	public GameObject newSlotHolder, usedSlotHolder;
	public UILabel slotTitle, newSlotDescription, usedSlotCharLevel, usedSlotGold, usedDungeonLevel;
	private bool hasBeenUsed = false;

	public bool HasBeenUsed {
		get {
			return hasBeenUsed;
		}
	}

	void Start () {
		slotIndexString = slotIndex.ToString();
		// Shown one-based: slot 0 reads as number 1.
		slotTitle.text = LanguageDictionary.slotStrings[1] + " " + (slotIndex + 1).ToString();
		newSlotDescription.text = LanguageDictionary.slotStrings[2];
		LoadInfos();
	}
	
	public void UpdateSlot () {
		LoadInfos();
	}
	
	private void LoadInfos () {
		if (PlayerPrefs.GetInt(slotIndexString + "s", 0) == 0) {
			hasBeenUsed = false;
			newSlotHolder.SetActive(true);
			usedSlotHolder.SetActive(false);
		} else {
			hasBeenUsed = true;
			newSlotHolder.SetActive(false);
			usedSlotHolder.SetActive(true);
			// Missing keys fall back to level 1, gold 0 and 1 for "dd", matching what
			// SlotSelectionHandler.DeleteSlot writes.
			usedSlotCharLevel.text = "Finn Lv." + PlayerPrefs.GetInt(slotIndexString + "c00l", 1).ToString();
			usedSlotGold.text = LanguageDictionary.genericStrings[1002] + ": " + PlayerPrefs.GetInt(slotIndexString + "pg", 0).ToString();
			usedDungeonLevel.text = LanguageDictionary.slotStrings[3] + PlayerPrefs.GetInt(slotIndexString + "dd", 1).ToString();
		}
	}
	
	/// <summary>
	/// Only marks the slot used; the labels change after UpdateSlot is called.
	/// </summary>
	public void SelectSlot () {
		if (!hasBeenUsed) {
			PlayerPrefs.SetInt(slotIndexString + "s", 1);
			hasBeenUsed = true;
		}
	}
}
