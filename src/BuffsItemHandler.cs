/*
 * A power-up grid cell that starts gray and, when released, selects its index in BuffsHandler.
 */
using UnityEngine;

public class BuffsItemHandler : MonoBehaviour {

	public UISprite itemSprite;
	public int ItemIndex {
		get{return itemIndex; }
		set{ itemIndex = value; }
	}

	private int itemIndex;

	void Awake() {
		itemSprite.color = Color.gray;
	}

	void OnButtonRelease() {
		BuffsHandler.Instance.SelectItem(itemIndex);
	}
}
