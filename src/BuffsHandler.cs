/*
 * Builds a three-column grid of power-up items from DataStore's power-up list, shows the selected
 * item's localized title and description, and scrolls the grid by drag. Items call SelectItem
 * through the static Instance when released. Starting a drag on the list or its bar subscribes
 * DragList and StopDragList to the shared input handler until the next drop. DragList only sets
 * target positions, and Update eases the container and bar toward them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BuffsHandler : MonoBehaviour {

	public GameObject powerUpItemPrefab;
	public Transform powerUpItemContainer;
	public Transform powerUpScrollBar;
	public Transform powerUpScrollBarMaxPos;

	public UILabel menuTitle;
	public UILabel itemTitle;
	public UILabel itemDescription;

	private List<BuffsItemHandler> itemList;

	/// <summary>
	/// -1 means nothing is selected yet, so SelectItem has no previous item to restore.
	/// </summary>
	private int lastSelectedIndex = -1;
	/// <summary>
	/// Grid spacing in container local units; the negative vertical step places each new row below
	/// the last.
	/// </summary>
	private float itemVerticalDistance = -130;
	private float itemHorizontalDistance = 132;

	private Vector3 powerUpListMaxPos;
	private Vector3 powerUpListTargetPos;
	private Vector3 powerUpScrollTargetPos;

	private bool draggingScroll;

	private static BuffsHandler instance;
	public static BuffsHandler Instance {
		get {
			// Falls back to a scene search when Instance is read before this object's Awake has
			// assigned it.
			if(instance == null) {
				instance = FindObjectOfType(typeof(BuffsHandler)) as BuffsHandler;
			}

			return instance;
		}
	}

	void Awake() {
		instance = this;

		PopulateList();
	}

	void Start() {
		itemTitle.text = LanguageDictionary.powerUpStrings[0];
		itemDescription.text = LanguageDictionary.shopStrings[3];
		menuTitle.text = LanguageDictionary.genericStrings[4];
	}

	void PopulateList() {
		itemList = new List<BuffsItemHandler>();

		int row = 0;
		int column = 0;

		for(byte i = 0; i < DataStore.Instance.powerUpList.Length; i++) {
			GameObject itemObject = (GameObject)Instantiate(powerUpItemPrefab);
			itemObject.transform.parent = powerUpItemContainer;
			itemObject.transform.localPosition = new Vector3(column * itemHorizontalDistance, row * itemVerticalDistance, 0);
			itemObject.transform.localScale = Vector3.one;

			// Items fill left to right and wrap after the third column. For example, index 4 lands
			// at column 1, row 1, which is local position (132, -130).
			column++;
			if(column == 3) {
				column = 0;
				row++;
			}

			itemList.Add(itemObject.GetComponent<BuffsItemHandler>());
			itemList[itemList.Count-1].itemSprite.spriteName = DataStore.Instance.powerUpList[i].powerUpId.ToString();
			itemList[itemList.Count-1].ItemIndex = i;
		}

		// The scroll limit is the grid's height minus 160 visible units, never below 0. Example: 7
		// buffs end with row 2, so -(2*-130+160) = 100. A full last row has already
		// moved the index on to an empty row, so that row is not counted.
		powerUpListMaxPos = new Vector3(0, Mathf.Max(0, ((column == 0 ? row - 1 : row) * itemVerticalDistance + 160) * -1), 0);
	}

	public void SelectItem(int itemIndex) {
		if(itemIndex == lastSelectedIndex) {
			return;
		}

		// The previous item turns gray again and gets its collider back, so it can be picked
		// later.
		if(lastSelectedIndex != -1) {
			itemList[lastSelectedIndex].collider.enabled = true;
			TweenColor.Begin(itemList[lastSelectedIndex].itemSprite.gameObject, 0.2f, Color.gray);
		}

		StartCoroutine(SelectedItemColor(itemIndex));

		// Strings are keyed by power-up id: the id itself for the title, id+1000 for the format
		// text filled with the stats, and id+2000 for the text appended after it.
		itemTitle.text = LanguageDictionary.powerUpStrings[DataStore.Instance.powerUpList[itemIndex].powerUpId];

		// The stat count decides how many format arguments are passed; a count outside 1 to 4
		// leaves the previous description on screen.
		switch(DataStore.Instance.powerUpList[itemIndex].powerUpDescStats.Length) {
			case 1:
				itemDescription.text = string.Format(LanguageDictionary.powerUpStrings[DataStore.Instance.powerUpList[itemIndex].powerUpId + 1000], DataStore.Instance.powerUpList[itemIndex].powerUpDescStats[0]) + LanguageDictionary.powerUpStrings[DataStore.Instance.powerUpList[itemIndex].powerUpId + 2000];
				break;
			case 2:
				itemDescription.text = string.Format(LanguageDictionary.powerUpStrings[DataStore.Instance.powerUpList[itemIndex].powerUpId + 1000], DataStore.Instance.powerUpList[itemIndex].powerUpDescStats[0], DataStore.Instance.powerUpList[itemIndex].powerUpDescStats[1]) + LanguageDictionary.powerUpStrings[DataStore.Instance.powerUpList[itemIndex].powerUpId + 2000];
				break;
			case 3:
				itemDescription.text = string.Format(LanguageDictionary.powerUpStrings[DataStore.Instance.powerUpList[itemIndex].powerUpId + 1000], DataStore.Instance.powerUpList[itemIndex].powerUpDescStats[0], DataStore.Instance.powerUpList[itemIndex].powerUpDescStats[1], DataStore.Instance.powerUpList[itemIndex].powerUpDescStats[2]) + LanguageDictionary.powerUpStrings[DataStore.Instance.powerUpList[itemIndex].powerUpId + 2000];
				break;
			case 4:
				itemDescription.text = string.Format(LanguageDictionary.powerUpStrings[DataStore.Instance.powerUpList[itemIndex].powerUpId + 1000], DataStore.Instance.powerUpList[itemIndex].powerUpDescStats[0], DataStore.Instance.powerUpList[itemIndex].powerUpDescStats[1], DataStore.Instance.powerUpList[itemIndex].powerUpDescStats[2], DataStore.Instance.powerUpList[itemIndex].powerUpDescStats[3]) + LanguageDictionary.powerUpStrings[DataStore.Instance.powerUpList[itemIndex].powerUpId + 2000];
				break;
		}

		lastSelectedIndex = itemIndex;

		// With its collider off, the selected item cannot be pressed again until another item is
		// chosen.
		itemList[itemIndex].collider.enabled = false;
	}

	/// <summary>
	/// Tints the newly selected item white one frame after selection.
	/// </summary>
	IEnumerator SelectedItemColor(int itemIndex) {
		yield return null;
		TweenColor.Begin(itemList[itemIndex].itemSprite.gameObject, 0.2f, Color.white);
	}

	void StartDragList() {
		draggingScroll = false;

		InputHandlerGeneric.Instance.onDragRelative += DragList;
		InputHandlerGeneric.Instance.onDrop += StopDragList;
	}

	void StartDragScroll() {
		draggingScroll = true;

		InputHandlerGeneric.Instance.onDragRelative += DragList;
		InputHandlerGeneric.Instance.onDrop += StopDragList;
	}

	void StopDragList() {
		if(InputHandlerGeneric.Instance != null) {
			InputHandlerGeneric.Instance.onDragRelative -= DragList;
			InputHandlerGeneric.Instance.onDrop -= StopDragList;
		}
	}

	void DragList(Vector3 dragDelta) {
		if(draggingScroll) {
			// A bar drag runs opposite to the list, at -1.5 times 1.4, which is -2.1. A drag of 10
			// moves the target by -21, while the same list drag moves it by 14.
			dragDelta *= -1.5f;
		}

		dragDelta *= 1.4f;

		powerUpListTargetPos.y += dragDelta.y;
		// The target is clamped to between 0 and the limit that PopulateList computed.
		if(powerUpListTargetPos.y < 0) {
			powerUpListTargetPos.y = 0;
		}

		if(powerUpListTargetPos.y > powerUpListMaxPos.y) {
			powerUpListTargetPos.y = powerUpListMaxPos.y;
		}

		// The bar position follows the list's scroll fraction, from 0 at the top to the bar's max
		// marker at the end; a list that fits has no fraction and keeps the bar at the top.
		powerUpScrollTargetPos = Vector3.Lerp(Vector3.zero, powerUpScrollBarMaxPos.localPosition, powerUpListMaxPos.y > 0 ? powerUpListTargetPos.y / powerUpListMaxPos.y : 0);
	}

	void Update() {
		// Each frame covers 10% of the remaining distance, so the motion slows as it nears the
		// target.
		powerUpScrollBar.localPosition = Vector3.Lerp(powerUpScrollBar.localPosition, powerUpScrollTargetPos, 0.1f);
		powerUpItemContainer.localPosition = Vector3.Lerp(powerUpItemContainer.localPosition, powerUpListTargetPos, 0.1f);
	}
}
