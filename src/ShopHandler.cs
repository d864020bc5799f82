/*
 * Shop screen with four categories: melee 0, ranged 1, ammo 2 and potion 3. Choosing a category
 * slides the old item list out to the left and builds a new one that slides in from the right.
 * Choosing an item fills the detail panel and sets the buy button to buy, equip, in use or full.
 * BuyButton spends PlayerStats.playerGold through BuyItem and writes unlocks, equips, potions and
 * gold to PlayerPrefs under keys that start with the save slot. Dragging moves target positions
 * that Update eases toward each frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShopHandler : MonoBehaviour {

    public UILabel statsBarLabel;
    public UILabel statsBarGold;

    public Transform shopItemContainer;
    public Transform shopItemScrollBar;
    public Transform shopItemScrollBarMaxPos;
    private Transform shopItemContainerParent;
    /// <summary>
    /// Off-screen x positions: outgoing lists slide to at least -2000 and incoming ones start at
    /// 2000.
    /// </summary>
    private Vector3 shopDeletePos = new Vector3(-2000,0,0);
    private Vector3 shopNewPos = new Vector3(2000,0,0);

    public GameObject noItemHolder;
    public UILabel noItemTitle;
    public UILabel noItemDescription;
    public GameObject selectedItemHolder;
    public UILabel itemName;
    public UILabel itemPrice;
    /// <summary>
    /// Detail panels indexed by category number, so their order must be melee, ranged, ammo,
    /// potion.
    /// </summary>
    public GameObject[] itemHolders;
    public UILabel itemAmmoCurrent;
    public UILabel itemAmmoQuantity;
    public UILabel itemAmmoDescription;
    public UILabel itemMeleeDamage;
    public UILabel itemMeleeDescription;
    public UILabel itemPotionCurrent;
    public UILabel itemPotionDescription;
    public UILabel itemPotionEffect;
    public UILabel itemRangedCooldown;
    public UILabel itemRangedDamage;
    public UILabel itemRangedDescription;
    public UILabel itemRangedMaxAmmo;

    public UILabel buyButtonLabel;
    public UISprite buyButtonSprite;

    public GameObject shopItemPrefab;

    /// <summary>
    /// Category number as listed above; ranged and ammo both read rangedWeapons.
    /// </summary>
    private int currentCategory = 0;
    /// <summary>
    /// -1 means nothing is selected; BuyButton indexes arrays with this value, so it only works
    /// while an item is selected.
    /// </summary>
    private int currentSelectedItem = -1;

    private Vector3 shopScrollInitialPos;

    /// <summary>
    /// Horizontal spacing between list items; item i sits at i * 380.
    /// </summary>
    private float itemDistance = 380;
    /// <summary>
    /// List width that fits without scrolling, used to work out the scroll limit.
    /// </summary>
    private float maxOffset = 680;

    /// <summary>
    /// True while an old list slides away; drags are ignored and Update leaves the container to its
    /// tween.
    /// </summary>
    private bool listScrolling;
    /// <summary>
    /// True when the drag started on the scroll bar rather than on the list.
    /// </summary>
    private bool draggingScroll;
    private bool hasScrollBar;

    /// <summary>
    /// Only x is used: the most negative x the list may reach, or 0 when every item fits.
    /// </summary>
    private Vector3 shopScrollMaxPos = Vector3.zero;
    private Vector3 shopScrollTargetPosition;
    private Vector3 shopListTargetPosition;

    private List<ShopItemHandler> shopItemList;

    /// <summary>
    /// Set in Awake, so Instance is null until then.
    /// </summary>
    private static ShopHandler instance;
    public static ShopHandler Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Building the melee list here needs PlayerStats.currentCharacter to be set already.
    /// </summary>
    void Awake()
    {
        instance = this;
        shopItemList = new List<ShopItemHandler>();

        // Label text comes from LanguageDictionary string tables by fixed index.
        statsBarLabel.text = LanguageDictionary.talentStrings[109];
        noItemTitle.text = LanguageDictionary.shopStrings[2];
        noItemDescription.text = LanguageDictionary.shopStrings[3];

        // Parent of the item container; discarded lists are moved under a sibling here so they can
        // slide away on their own.
        shopItemContainerParent = shopItemContainer.parent;

        MeleeButton();
    }

    /// <summary>
    /// Awake has already built the list by the first enable, so this only refreshes gold and clears
    /// the selection.
    /// </summary>
    void OnEnable()
    {
        UpdateCurrency();
        DeselectItem();
    }

    /// <summary>
    /// Sets the top bar to display the player's current gold
    /// </summary>
    private void UpdateCurrency()
    {
        // Shows the gold through a format string and saves it under the slot prefix plus "pg" on
        // every refresh, including after each purchase.
        statsBarGold.text = string.Format(LanguageDictionary.shopStrings[1],PlayerStats.playerGold.ToString());

        PlayerPrefs.SetInt(PlayerStats.playerSlotString + "pg", PlayerStats.playerGold);
    }

    private void AmmoButton()
    {
        SelectCategory(2);
    }

    private void MeleeButton()
    {
        SelectCategory(0);
    }

    private void PotionButton()
    {
        SelectCategory(3);
    }

    private void RangedButton()
    {
        SelectCategory(1);
    }

    /// <summary>
    /// Toggle the current category of the shop window
    /// </summary>
    private void SelectCategory(int catIndex)
    {
        // Clears the selection before the category changes, so the detail panel and buy button
        // never refer to an item of the old list.
        UpdateCurrency();

        DeselectItem();

        currentCategory = catIndex;

        PopulateShopItems();
    }

    /// <summary>
    /// Based on the current category, fills the list with their items
    /// </summary>
    private void PopulateShopItems()
    {
        // StartCoroutine runs RunCleanItemList up to its first yield at once, so the old items are
        // moved away and shopItemList is already a new empty list before the switch adds new
        // items.
        if(shopItemList.Count > 0)
        {
            StartCoroutine(RunCleanItemList());
        }

        switch (currentCategory)
        {
            case 0:
                for(byte i=0; i < PlayerStats.currentCharacter.meleeWeapons.Length; i++)
                {
                    shopItemList.Add(InstantiateNewListItem(i));
                    // Names are keyed by weaponId, ammo entries by weaponId + 100, and the potion
                    // by key 1; sprites use the same numbers as names.
                    shopItemList[shopItemList.Count-1].itemTitle.text = LanguageDictionary.itemStrings[PlayerStats.currentCharacter.meleeWeapons[i].weaponId];
                    shopItemList[shopItemList.Count - 1].itemSprite.spriteName = PlayerStats.currentCharacter.meleeWeapons[i].weaponId.ToString();
                    shopItemList[shopItemList.Count-1].ItemIndex = i;
                }
                break;
            case 1:
                for (byte i = 0; i < PlayerStats.currentCharacter.rangedWeapons.Length; i++)
                {
                    shopItemList.Add(InstantiateNewListItem(i));
                    shopItemList[shopItemList.Count-1].itemTitle.text = LanguageDictionary.itemStrings[PlayerStats.currentCharacter.rangedWeapons[i].weaponId];
                    shopItemList[shopItemList.Count - 1].itemSprite.spriteName = PlayerStats.currentCharacter.rangedWeapons[i].weaponId.ToString();
                    shopItemList[shopItemList.Count-1].ItemIndex = i;
                }
                break;
            case 2:
                for (byte i = 0; i < PlayerStats.currentCharacter.rangedWeapons.Length; i++)
                {
                    shopItemList.Add(InstantiateNewListItem(i));
                    shopItemList[shopItemList.Count-1].itemTitle.text = LanguageDictionary.itemStrings[PlayerStats.currentCharacter.rangedWeapons[i].weaponId+100];
                    shopItemList[shopItemList.Count - 1].itemSprite.spriteName = (PlayerStats.currentCharacter.rangedWeapons[i].weaponId + 100).ToString();
                    shopItemList[shopItemList.Count-1].ItemIndex = i;
                }
                break;
            case 3:
                shopItemList.Add(InstantiateNewListItem(0));
                shopItemList[shopItemList.Count - 1].itemTitle.text = LanguageDictionary.itemStrings[1];
                shopItemList[shopItemList.Count - 1].itemSprite.spriteName = "Potion";
                shopItemList[shopItemList.Count - 1].ItemIndex = 0;
                break;
        }

        // Example: 4 items give (3 * 380 - 680) * -1 = -460, so the list may scroll to -460; 2
        // items give (380 - 680) * -1 = 300, clamped to 0, meaning no scrolling.
        shopScrollMaxPos.x = Mathf.Min(0,((shopItemList.Count-1)*itemDistance-maxOffset)*-1);

        // The new list starts off screen at the right and tweens to 0 over 0.5 s.
        shopItemContainer.localPosition = shopNewPos;

        TweenPosition.Begin(shopItemContainer.gameObject, 0.5f, Vector3.zero).method = UITweener.Method.EaseInOut;   

        // Targets reset to 0 so the next drag starts from the tween's end point.
        shopListTargetPosition = Vector3.zero;
        shopScrollTargetPosition = Vector3.zero;

        // A limit of 0 means everything fits, so the scroll bar is hidden.
        if(shopScrollMaxPos.x == 0)
        {
            StartCoroutine(DisableScrollBar());
            hasScrollBar = false;
        }
        else
        {
            EnableScrollBar();
            hasScrollBar = true;
        }
    }

    /// <summary>
    /// Shrinks the bar over 0.2 s before deactivating it; hasScrollBar is set false right after
    /// this starts, because the coroutine yields at its wait.
    /// </summary>
    private IEnumerator DisableScrollBar()
    {
        TweenScale.Begin(shopItemScrollBar.gameObject, 0.2f, Vector3.zero);

        yield return new WaitForSeconds(0.2f);

        // A list shown meanwhile that needs the bar keeps it.
        if(hasScrollBar)
            yield break;

        // Moves the bar back to the start so it shows at 0 if enabled again.
        shopItemScrollBar.localPosition = Vector3.zero;
        shopItemScrollBar.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reactivates the bar if needed and grows it back to full size.
    /// </summary>
    private void EnableScrollBar()
    {
        if(!shopItemScrollBar.gameObject.activeSelf)
        {
            shopItemScrollBar.gameObject.SetActive(true);
        }

        TweenScale.Begin(shopItemScrollBar.gameObject, 0.2f, Vector3.one);   
    }

    /// <summary>
    /// Setting transform.parent keeps the world transform, so local position and scale are set
    /// afterwards to place the item in container space at i * itemDistance with unit scale.
    /// </summary>
    private ShopItemHandler InstantiateNewListItem(int offsetMultiplier)
    {
        GameObject go = (GameObject)Instantiate(shopItemPrefab);
        go.transform.parent = shopItemContainer;
        go.transform.localPosition = new Vector3(offsetMultiplier*itemDistance,0,0);
        go.transform.localScale = Vector3.one;
        return go.GetComponent<ShopItemHandler>();
    }

    /// <summary>
    /// Moves every current item under a temporary container, slides that container off to the left
    /// over 0.5 s and then destroys it with the items.
    /// </summary>
    private IEnumerator RunCleanItemList()
    {
        listScrolling = true;

        // The new GameObject starts at the scene root and is then parented beside the item
        // container at its origin.
        Transform deleteContainer = new GameObject().transform;
        deleteContainer.parent = shopItemContainerParent;
        deleteContainer.localPosition = Vector3.zero;
        
        for(byte n=0; n < shopItemList.Count; n++)
        {
            shopItemList[n].transform.parent = deleteContainer;
        }

        shopItemList = new List<ShopItemHandler>();

        // Items keep their world positions when reparented, so one at container x 1200 is offset
        // by 1200; subtracting max(0, x) brings the list's start to -2000 either way, and a
        // negative x already leaves the list further left.
        TweenPosition.Begin(deleteContainer.gameObject, 0.5f, shopDeletePos-new Vector3(Mathf.Max(0,shopItemContainer.localPosition.x),0,0)).method = UITweener.Method.EaseInOut;

        yield return new WaitForSeconds(0.5f);
        // The 0.5 s wait matches the tween, so items vanish only once they are off screen.
        Destroy(deleteContainer.gameObject);

        listScrolling = false;
    }

    /// <summary>
    /// Significant change in the window display. Changes the right display based on the category and item index.
    /// </summary>
    public void SelectItem(int itemIndex)
    {
        // itemIndex indexes the array of the current category.
        currentSelectedItem = itemIndex;
        selectedItemHolder.SetActive(true);
        noItemHolder.SetActive(false);

        // Only the panel for the current category is left active.
        for (byte i = 0; i < itemHolders.Length; i++)
        {
            if (i == currentCategory)
            {
                itemHolders[i].SetActive(true);
            }
            else
            {
                itemHolders[i].SetActive(false);
            }
        }

        // These three flags choose the buy button state after the switch.
        bool isOwned = false;
        bool isSelected = false;
        bool ammoFull = false;

        switch (currentCategory)
        {
            case 0:
                itemName.text = LanguageDictionary.itemStrings[PlayerStats.currentCharacter.meleeWeapons[itemIndex].weaponId];
                if (!PlayerStats.currentCharacter.meleeWeapons[itemIndex].weaponUnlocked)
                {
                    itemPrice.gameObject.SetActive(true);
                    itemPrice.text = string.Format(LanguageDictionary.shopStrings[4], PlayerStats.currentCharacter.meleeWeapons[itemIndex].weaponPrice.ToString());
                }
                else
                {
                    itemPrice.gameObject.SetActive(false);
                    isOwned = true;
                }

                // Descriptions use weaponId + 10000, and ammo descriptions weaponId + 10100.
                itemMeleeDamage.text = string.Format(LanguageDictionary.shopStrings[5], PlayerStats.currentCharacter.meleeWeapons[itemIndex].weaponInfos.damage.ToString());
                itemMeleeDescription.text = LanguageDictionary.itemStrings[PlayerStats.currentCharacter.meleeWeapons[itemIndex].weaponId + 10000];

                isSelected = PlayerStats.currentCharacter.meleeWeapons[itemIndex].weaponEquipped;
                break;
            case 1:
                itemName.text = LanguageDictionary.itemStrings[PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponId];
                if (!PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponUnlocked)
                {
                    itemPrice.gameObject.SetActive(true);
                    itemPrice.text = string.Format(LanguageDictionary.shopStrings[4], PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponPrice.ToString());
                }
                else
                {
                    itemPrice.gameObject.SetActive(false);
                    isOwned = true;
                }

                itemRangedCooldown.text = string.Format(LanguageDictionary.shopStrings[6], PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponInfos.cooldown.ToString());
                itemRangedDamage.text = string.Format(LanguageDictionary.shopStrings[5], PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponInfos.damage.ToString());
                itemRangedDescription.text = LanguageDictionary.itemStrings[PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponId + 10000];

                itemRangedMaxAmmo.text = string.Format(LanguageDictionary.shopStrings[7], PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponMaxAmmo.ToString());

                isSelected = PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponEquipped;
                break;
            case 2:
                // Ammo always shows a price because it can be bought again and again.
                itemPrice.gameObject.SetActive(true);

                itemName.text = LanguageDictionary.itemStrings[PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponId + 100];
                itemPrice.text = string.Format(LanguageDictionary.shopStrings[4], PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponAmmoPrice.ToString());
                // One purchase shows 10% of max ammo, rounded. For example, max 45 shows 4 (4.5
                // rounds to the even 4 under Mathf.RoundToInt banker's rounding).
                itemAmmoQuantity.text = string.Format(LanguageDictionary.shopStrings[8], Mathf.RoundToInt(PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponMaxAmmo*0.1f).ToString());
                // Shows the current and max ammo as "current/max".
                itemAmmoCurrent.text = string.Format(LanguageDictionary.shopStrings[9], (PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponCurrentAmmo.ToString() + "/" + PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponMaxAmmo.ToString()));
                itemAmmoDescription.text = LanguageDictionary.itemStrings[PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponId + 10100];

                // Full ammo counts as owned and selected, so the button is disabled and shows the
                // full-ammo text.
                if (PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponCurrentAmmo >= PlayerStats.currentCharacter.rangedWeapons[itemIndex].weaponMaxAmmo)
                {
                    isOwned = true;
                    isSelected = true;
                    ammoFull = true;
                }

                break;
            case 3:
                itemPrice.gameObject.SetActive(true);

                itemName.text = LanguageDictionary.itemStrings[1];
                // The potion price is twice the character level: level 7 costs 14.
                itemPrice.text = string.Format(LanguageDictionary.shopStrings[4],(PlayerStats.currentCharacter.characterLevel*2).ToString());
                itemPotionDescription.text = LanguageDictionary.itemStrings[10001];
                itemPotionCurrent.text = string.Format(LanguageDictionary.shopStrings[10],PlayerStats.playerPotions.ToString());
                itemPotionEffect.text = LanguageDictionary.shopStrings[11];

                break;
        }

        // Not owned gives an enabled buy button; owned and in use (or ammo full) gives a disabled
        // in-use button; owned but not in use gives an enabled equip button. Potions never set
        // isOwned, so they always show buy.
        if(!isOwned)
        {
            buyButtonLabel.text = LanguageDictionary.shopStrings[12];
            buyButtonSprite.spriteName = "Buy-Button";
            buyButtonSprite.collider.enabled = true;
        }
        else
        {
            if (isSelected)
            {
                if (ammoFull)
                {
                    buyButtonLabel.text = LanguageDictionary.shopStrings[15];
                }
                else
                {
                    buyButtonLabel.text = LanguageDictionary.shopStrings[14];
                }               

                buyButtonSprite.spriteName = "Buy-Button-InUse";
                buyButtonSprite.collider.enabled = false;
            }
            else
            {
                buyButtonLabel.text = LanguageDictionary.shopStrings[13];
                buyButtonSprite.spriteName = "Buy-Button";
                buyButtonSprite.collider.enabled = true;
            }
        }
    }

    /// <summary>
    /// Disables the buy button's collider so BuyButton cannot run with index -1.
    /// </summary>
    private void DeselectItem()
    {
        currentSelectedItem = -1;
        buyButtonLabel.text = string.Empty;
        buyButtonSprite.spriteName = "Buy-Button-Off";
        buyButtonSprite.collider.enabled = false;

        selectedItemHolder.SetActive(false);
        noItemHolder.SetActive(true);
    }

    /// <summary>
    /// Buys or equips the selected item of the current category
    /// </summary>
    private void BuyButton()
    {
        // A failed BuyItem returns before anything is unlocked, saved or played.
        switch (currentCategory)
        {
            case 0:
                if (!PlayerStats.currentCharacter.meleeWeapons[currentSelectedItem].weaponUnlocked)
                {
                    if (!BuyItem(PlayerStats.currentCharacter.meleeWeapons[currentSelectedItem].weaponPrice))
                    {
                        return;
                    }

                    MasterAudio.PlaySoundAndForget(StarterMainMenu.buyingItemSG);

                    PlayerStats.currentCharacter.meleeWeapons[currentSelectedItem].weaponUnlocked = true;
                    // Example key: slot prefix + "c03mwu05" for character 3 and item 5; "d2" pads
                    // to two digits.
                    PlayerPrefs.SetInt(PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "mwu" + currentSelectedItem.ToString("d2"), 1);
                }
                else
                {
                    MasterAudio.PlaySoundAndForget(StarterMainMenu.equipItemSG);
                }

                // A weapon is equipped right after a purchase as well as when already owned.
                EquipWeapon(PlayerStats.currentCharacter.meleeWeapons, currentSelectedItem, false);
                break;
            case 1:
                if (!PlayerStats.currentCharacter.rangedWeapons[currentSelectedItem].weaponUnlocked)
                {
                    if (!BuyItem(PlayerStats.currentCharacter.rangedWeapons[currentSelectedItem].weaponPrice))
                    {
                        return;
                    }

                    MasterAudio.PlaySoundAndForget(StarterMainMenu.buyingItemSG);

                    PlayerStats.currentCharacter.rangedWeapons[currentSelectedItem].weaponUnlocked = true;
                    PlayerPrefs.SetInt(PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "rwu" + currentSelectedItem.ToString("d2"), 1);
                }
                else
                {
                    MasterAudio.PlaySoundAndForget(StarterMainMenu.equipItemSG);
                }

                EquipWeapon(PlayerStats.currentCharacter.rangedWeapons, currentSelectedItem, true);
                break;
            case 2:
                if (!BuyItem(PlayerStats.currentCharacter.rangedWeapons[currentSelectedItem].weaponAmmoPrice))
                {
                    return;
                }

                MasterAudio.PlaySoundAndForget(StarterMainMenu.buyingItemSG);

                // Ammo amounts and saving are left to PlayerStats.GainAmmo.
                PlayerStats.GainAmmo(currentSelectedItem, true);
                break;
            case 3:
                if (!BuyItem(PlayerStats.currentCharacter.characterLevel*2))
                {
                    return;
                }

                MasterAudio.PlaySoundAndForget(StarterMainMenu.buyingItemSG);

                PlayerStats.playerPotions++;
                PlayerPrefs.SetInt(PlayerStats.playerSlotString + "pp", PlayerStats.playerPotions);
                break;
        }

        // Redraws the detail panel so price, counts and button match the new state.
        SelectItem(currentSelectedItem);
    }

    /// <summary>
    /// Applies EquipWeapon logic for the weapon/ranged weapon arrays
    /// </summary>
    private void EquipWeapon(Weapon[] weapArray, int weapIndex, bool isRanged)
    {
        // Exactly one weapon in the array ends up equipped, and a flag is saved for every index: 1
        // for the chosen one, 0 for all others.
        for (byte n = 0; n < weapArray.Length; n++)
        {
            if (n == weapIndex)
            {
                weapArray[n].weaponEquipped = true;

                if(isRanged)
                {
                    PlayerPrefs.SetInt(PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "rwe" + n.ToString("d2"), 1);
                }
                else
                {
                    PlayerPrefs.SetInt(PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "mwe" + n.ToString("d2"), 1);
                }   
            }
            else
            {
                weapArray[n].weaponEquipped = false; 
                
                if (isRanged)
                {
                    PlayerPrefs.SetInt(PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "rwe" + n.ToString("d2"), 0);
                }
                else
                {
                    PlayerPrefs.SetInt(PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "mwe" + n.ToString("d2"), 0); 
                }
            }
        }
    }

    /// <summary>
    /// Consumes the player's gold (if there's enough to do it)
    /// </summary>
    private bool BuyItem(int value)
    {
        // A price equal to the gold held is allowed and leaves 0; gold is saved right away through
        // UpdateCurrency.
        if(value <= PlayerStats.playerGold)
        {
            PlayerStats.playerGold -= value;
            UpdateCurrency();
            return true;
        }

        // When gold is short, a popup is shown and nothing is spent.
        PopupHandler.Instance.OpenPopup(LanguageDictionary.talentStrings[115], LanguageDictionary.talentStrings[116], false);
        return false;
    }

    /// <summary>
    /// Each call adds one more subscription, so every start must be followed by a drop, whose
    /// StopDragList removes them.
    /// </summary>
    public void StartDragList()
    {
        draggingScroll = false;
        InputHandlerGeneric.Instance.onDragRelative += new InputHandlerGeneric.OnDragRelative(DragList);
        InputHandlerGeneric.Instance.onDrop += new InputHandlerGeneric.OnDrop(StopDragList);
    }

    public void StartDragScroll()
    {
        draggingScroll = true;
        InputHandlerGeneric.Instance.onDragRelative += new InputHandlerGeneric.OnDragRelative(DragList);
        InputHandlerGeneric.Instance.onDrop += new InputHandlerGeneric.OnDrop(StopDragList);
    }

    private void StopDragList()
    {
        // When there is no InputHandlerGeneric instance, there is nothing to unsubscribe.
        if (InputHandlerGeneric.Instance != null)
        {
            InputHandlerGeneric.Instance.onDragRelative -= new InputHandlerGeneric.OnDragRelative(DragList);
            InputHandlerGeneric.Instance.onDrop -= new InputHandlerGeneric.OnDrop(StopDragList);
        }
    }

    /// <summary>
    /// Example: a scroll-bar drag of +10 becomes 10 * -1.5 * 1.4 = -21, moving the list 21 left; a
    /// list drag of +10 moves it 14 right. The target is then clamped between shopScrollMaxPos.x
    /// and 0.
    /// </summary>
    private void DragList(Vector3 dragDelta)
    {
        if(listScrolling)
        {
            return;
        }

        if (draggingScroll)
        {
            dragDelta *= -1.5f;
        }

        dragDelta *= 1.4f;

        shopListTargetPosition.x += dragDelta.x;
        if(shopListTargetPosition.x > 0)
        {
            shopListTargetPosition.x = 0;
        }
        if (shopListTargetPosition.x < shopScrollMaxPos.x)
        {
            shopListTargetPosition.x = shopScrollMaxPos.x;
        }

        if (hasScrollBar)
        {
            // The bar follows the list's share of its range: -230 of -460 puts it halfway to its
            // max position; the hasScrollBar check means the limit here is never 0.
            shopScrollTargetPosition = Vector3.Lerp(Vector3.zero, shopItemScrollBarMaxPos.localPosition, (shopListTargetPosition.x / shopScrollMaxPos.x));
        }
    }

    /// <summary>
    /// Each frame moves 10% of the remaining distance, so the easing speed depends on the frame
    /// rate.
    /// </summary>
    void Update()
    {
        if (hasScrollBar)
        {
            shopItemScrollBar.localPosition = Vector3.Lerp(shopItemScrollBar.localPosition, shopScrollTargetPosition, 0.1f);
        }

        // While an old list slides away, the new list's tween alone moves the container.
        if (listScrolling)
        {
            return;
        }

        shopItemContainer.localPosition = Vector3.Lerp(shopItemContainer.localPosition, shopListTargetPosition, 0.1f);
    }
}
