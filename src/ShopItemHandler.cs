/*
 * Forwards this item's button release to the shop singleton with its index, which stays 0 until
 * set.
 */
using UnityEngine;

public class ShopItemHandler : MonoBehaviour
{

	public UILabel itemTitle;
	public UISprite itemSprite;
	private int itemIndex;

	public int ItemIndex
	{
		get { return itemIndex; }
		set { itemIndex = value; }
	}

	void OnButtonRelease()
	{
		ShopHandler.Instance.SelectItem(itemIndex);
	}
}
