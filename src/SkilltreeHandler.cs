using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Drives the talent and armor menu: a tab index picks one of three talent trees (0 to 2) or the
/// armor sets (3), a selected talent or armor fills the description labels, and one shared buy
/// button is switched between states. Purchases and resets change PlayerStats and write the new
/// values straight to PlayerPrefs.
/// </summary>
public class SkilltreeHandler : MonoBehaviour {
	
	public delegate void OnMenuChange ();
	public event OnMenuChange onMenuChange;
	
	/// <summary>
	/// Starts at -1, so the first UpdateContent call, made from Awake, runs the full tab setup
	/// whatever index it is given.
	/// </summary>
	int lastSelectedTree = -1;
	public GameObject selectedArrow;
	/// <summary>
	/// Indexed by the same content index as the tabs, so it needs one entry for each of 0 to 3.
	/// </summary>
	public Transform[] selectedArrowPositions;
	public GameObject[] contentHolders;
	
	public UILabel currencySPLabel;
	public UILabel currencyGoldLabel;
	
	public UILabel currencyTitle;
	
	public UILabel descTitleLabel;
	public UILabel descPriceLabel;
	public UILabel descLabel;
	
	public UILabel tree1Label;
	public UILabel tree2Label;
	public UILabel tree3Label;
	public UILabel setsLabel;
	
	public UISprite buyButtonSprite;
	public UILabel buyButtonLabel;
	private Collider buyButtonCollider;
	
	/// <summary>
	/// 0 to 2 are talent trees and 3 is the armor tab; BuyButton and UpdateContent branch on this
	/// value.
	/// </summary>
	int selectedTree;
	/// <summary>
	/// Index into treeItems, or -1 when nothing is selected; every method that reads
	/// treeItems[selectedTalent] assumes it is not -1.
	/// </summary>
	int selectedTalent = -1;
	/// <summary>
	/// Index into armorItems and armorSets, or -1 when no armor is selected; the same index is
	/// compared with characterSkin.
	/// </summary>
	int selectedArmor = -1;
	
	[HideInInspector]
	public List<SkilltreeSkillItem> treeItems;
	public SkilltreeArmorItem[] armorItems;
	public GameObject[] armorSets;
	
	public GameObject goldIcon;
	/// <summary>
	/// Local x of the gold price label: 412 while the gold icon shows, 462 on the armor tab, where
	/// the icon is hidden and the text shifts into its place.
	/// </summary>
	float priceXPos = 412f;
	public Transform goldPrice;
	
	public GameObject[] menuOptions;
	
	public UISprite resetSkillsSprite;
	
	public int SelectedTree {
		get {
			return this.selectedTree;
		}
	}
	
	private static SkilltreeHandler instance = null;	
	/// <summary>
	/// Awake sets the field, so the FindObjectOfType search only runs if Instance is read before
	/// this object has woken.
	/// </summary>
	public static SkilltreeHandler Instance {
		get {
			// FindObjectOfType isn't really good for this, but this script should only be loaded once
			if (instance == null) 
				instance = FindObjectOfType(typeof(SkilltreeHandler)) as SkilltreeHandler;
			return instance;
		}
	}
	
	/// <summary>
	/// buyButtonCollider has to be set before TankButton, because UpdateContent reaches the
	/// buy-button methods, and they all toggle that collider.
	/// </summary>
	void Awake () {
		instance = this;
		treeItems = new List<SkilltreeSkillItem>();
		
		// The clickable collider sits on the parent of the button sprite, not on the sprite
		// itself.
		buyButtonCollider = buyButtonSprite.transform.parent.collider;
	
		currencyTitle.text = LanguageDictionary.talentStrings[109];
		
		TankButton();
		
		resetSkillsSprite.spriteName = "RESET_SKILLS-" + LanguageDictionary.selectedLanguage;
		
		tree1Label.text = LanguageDictionary.talentStrings[1];
		tree2Label.text = LanguageDictionary.talentStrings[2];
		tree3Label.text = LanguageDictionary.talentStrings[3];
		setsLabel.text = LanguageDictionary.talentStrings[4];
	}
	
	/// <summary>
	/// Each time the menu is shown, the talent selection is cleared and the currency labels are
	/// rebuilt from PlayerStats.
	/// </summary>
	void OnEnable () {
		RemoveSelection();
		UpdateCurrency();
	}

	/// <summary>
	/// Exactly one point uses one format string and any other count, zero included, uses a second
	/// one, so the text can be singular or plural.
	/// </summary>
	void UpdateCurrency () {
		if(PlayerStats.currentCharacter.characterSkillPoints == 1)
			currencySPLabel.text = string.Format(LanguageDictionary.talentStrings[106], PlayerStats.currentCharacter.characterSkillPoints.ToString());
		else
			currencySPLabel.text = string.Format(LanguageDictionary.talentStrings[1060], PlayerStats.currentCharacter.characterSkillPoints.ToString());
		currencyGoldLabel.text = string.Format(LanguageDictionary.talentStrings[107], PlayerStats.playerGold.ToString());	
		
	}

	void TankButton ()
	{
		UpdateContent(0);
	}

	void HybridButton ()
	{
		UpdateContent(1);
	}

	void DamageButton ()
	{
		UpdateContent(2);
	}

	void SetsButton ()
	{
		UpdateContent(3);
	}

	/// <summary>
	/// Tab switch. The setup inside the two branches runs only when the index differs from
	/// lastSelectedTree, so pressing the open tab again only re-tweens the arrow and re-places the
	/// price label.
	/// </summary>
	public void UpdateContent (int contentIndex)
	{
		selectedTree = contentIndex;
		if(selectedTree == 3)
		{
			if(lastSelectedTree != selectedTree)
			{
				goldIcon.SetActive(false);
				priceXPos = 462f;
				menuOptions[0].SetActive(false);
				menuOptions[1].SetActive(true);
				RestoreArmorSelectionDefaults();	
			}
		}
		else
		{
			if(lastSelectedTree != selectedTree)
			{
				goldIcon.SetActive(true);
				priceXPos = 412f;
				menuOptions[1].SetActive(false);
				menuOptions[0].SetActive(true);

				RemoveSelection();
				// Each skill item is reset before the button state is chosen from the remaining
				// skill points.
				for(byte i = 0; i < treeItems.Count; i++){
					treeItems[i].InitializeSkill();
				}
				if(PlayerStats.currentCharacter.characterSkillPoints > 0)
					DeactivateBuyButton();
				else
					NoPointsBuyButton();
			}
		}
		// Subscribers hear only of real tab changes, never of a repeated press on the same tab.
		if(lastSelectedTree != selectedTree && onMenuChange != null)
			onMenuChange();
		
		// Reapplied on every call so the label matches the priceXPos that the branch above picked.
		goldPrice.localPosition = new Vector3(priceXPos, goldPrice.localPosition.y, goldPrice.localPosition.z);
		
		lastSelectedTree = selectedTree;
		
		// Moves the arrow over the chosen tab in 0.2 seconds with ease-in-out.
		TweenPosition.Begin(selectedArrow, 0.2f, selectedArrowPositions[contentIndex].localPosition).method = UITweener.Method.EaseInOut;
	}
	
	
	/// <summary>
	/// Clears the talent selection and puts placeholder text in the three description labels.
	/// </summary>
	void RestoreSelectionDefaults () {
		if(selectedTalent != -1)
			treeItems[selectedTalent].UnselectTalent();

		selectedTalent = -1;
		descTitleLabel.text = string.Format(LanguageDictionary.talentStrings[101], LanguageDictionary.talentStrings[110]);
		descPriceLabel.text = string.Format(LanguageDictionary.talentStrings[102], "--");
		descLabel.text = LanguageDictionary.talentStrings[111];
		
		// With zero points nothing can be bought, so the button shows that, with its own label.
		if(PlayerStats.currentCharacter.characterSkillPoints == 0)
		{
			NoPointsBuyButton();
			return;
		}
		
		if(PlayerStats.currentCharacter.characterSkillPoints > 0)
			DeactivateBuyButton();
		else
			NoPointsBuyButton();
		
		// Replaces the text the button method just set, so with points left the disabled button
		// shows this prompt instead.
		buyButtonLabel.text = LanguageDictionary.talentStrings[112];
	}
	
		
	public void RemoveSelection () {
		RestoreSelectionDefaults();
	}
	
	/// <summary>
	/// Does nothing if the same talent is chosen again. Otherwise it unselects the old item, fills
	/// the description, then picks one button state from the skill type, level, unlock and points.
	/// </summary>
	public void SelectTalent (int talentIndex)
	{
		if(selectedTalent != talentIndex)
		{
			if(selectedTalent != -1)
				treeItems[selectedTalent].UnselectTalent();
			
			selectedTalent = talentIndex;
			UpdateTalentInfos();
			
			if(treeItems[selectedTalent].IsActiveSkill) 
			{
				// Only a maxed active skill can be equipped. Below max level it shows a buy
				// button, or a disabled one when there are no points or it is still locked.
				if(treeItems[selectedTalent].MyTalent.talentLevel >= treeItems[selectedTalent].MyTalent.talentMaxLevel)
				{
					// A maxed active skill shows as equipped, with a dead button, if DataStore
					// reports its id as the equipped skill; otherwise the button offers to equip
					// it.
					if(DataStore.Instance.GetEquippedSkill() == treeItems[selectedTalent].MyTalent.talentId)
						EquippedBuyButton();
					else
						EquipBuyButton();
				} else if(PlayerStats.currentCharacter.characterSkillPoints == 0 || !treeItems[selectedTalent].Unlocked)
					DeactivateBuyButton();
				else
					RegularBuyButton();
			} 
			else 
			{
				// With no points left, a passive talent gets the no-points button, whatever the
				// talent selected before had.
				if(PlayerStats.currentCharacter.characterSkillPoints == 0)
				{
					NoPointsBuyButton();
					return;
				}
				
				// A passive talent that is unlocked is either maxed, with a dead maxed button, or
				// buyable; a locked one gets the greyed button.
				if(treeItems[selectedTalent].Unlocked) {
					if(treeItems[selectedTalent].MyTalent.talentLevel >= treeItems[selectedTalent].MyTalent.talentMaxLevel)
						MaxedOutBuyButton();
					else
						RegularBuyButton();
				} else
					DeactivateBuyButton();
			}
		}
	}
	
	/// <summary>
	/// Fills the title, price and description for selectedTalent. The price of the next level is
	/// talentPrice times (level + 1), so a price of 100 at level 2 shows 300.
	/// </summary>
	void UpdateTalentInfos () {
		if(treeItems[selectedTalent].IsActiveSkill) 
		{
			descTitleLabel.text = string.Format(LanguageDictionary.talentStrings[101], LanguageDictionary.talentStrings[treeItems[selectedTalent].MyTalent.talentId]);
			if(treeItems[selectedTalent].MyTalent.talentLevel < treeItems[selectedTalent].MyTalent.talentMaxLevel)
				descPriceLabel.text = string.Format(LanguageDictionary.talentStrings[102], (treeItems[selectedTalent].MyTalent.talentPrice* (treeItems[selectedTalent].MyTalent.talentLevel+1)).ToString());
			else
				descPriceLabel.text = string.Format(LanguageDictionary.talentStrings[102], LanguageDictionary.talentStrings[103]);
			// Talent descriptions are kept 1000 entries after the talent's name in the string
			// table.
			descLabel.text = LanguageDictionary.talentStrings[treeItems[selectedTalent].MyTalent.talentId+1000];
		} 
		else 
		{
			if(treeItems[selectedTalent].MyTalent.talentLevel < treeItems[selectedTalent].MyTalent.talentMaxLevel)
			{
				// Below max, a passive title shows the next level in Roman numerals, so level 2
				// shows III; at max it shows the current level.
				descTitleLabel.text = string.Format(LanguageDictionary.talentStrings[101], LanguageDictionary.talentStrings[treeItems[selectedTalent].MyTalent.talentId] + " " + (treeItems[selectedTalent].MyTalent.talentLevel+1).ToRoman());
				descPriceLabel.text = string.Format(LanguageDictionary.talentStrings[102], (treeItems[selectedTalent].MyTalent.talentPrice* (treeItems[selectedTalent].MyTalent.talentLevel+1)).ToString());
			} 
			else 
			{
				descTitleLabel.text = string.Format(LanguageDictionary.talentStrings[101], LanguageDictionary.talentStrings[treeItems[selectedTalent].MyTalent.talentId] + " " + treeItems[selectedTalent].MyTalent.talentLevel.ToRoman());
				descPriceLabel.text = string.Format(LanguageDictionary.talentStrings[102], LanguageDictionary.talentStrings[103]);
			}
		
			
			// The cast assumes every non-active skill item holds a PassiveTalent.
			PassiveTalent talentInstance = (PassiveTalent)treeItems[selectedTalent].MyTalent;
			List<float> myAttributesList = talentInstance.talentAttributesPerLevel.GetAttributes();
			// Only a single attribute is formatted, as a percent per level plus an extra total
			// once the talent has levels: 0.05 at level 2 gives 5 and 10. With any other count
			// descLabel keeps its earlier text.
			if(myAttributesList.Count == 1)
			descLabel.text = string.Format(LanguageDictionary.talentStrings[talentInstance.talentId+1000], 
				(myAttributesList[0]*100f),
				talentInstance.talentLevel == 0 ? string.Empty : string.Format(LanguageDictionary.talentStrings[114], (myAttributesList[0]*100f*talentInstance.talentLevel)));
		}
	}
	
	
	/// <summary>
	/// Each of the button methods below sets the collider, label, sprite and colours together, so
	/// the last one called decides the button's state.
	/// </summary>
	public void NoPointsBuyButton ()
	{
		buyButtonCollider.enabled = false;
		buyButtonLabel.text = LanguageDictionary.talentStrings[113];
		
		buyButtonSprite.spriteName = "NoPoints-Buy-Button";
		buyButtonSprite.color = Color.white;
		buyButtonLabel.color = Color.white;
	}
	
	public void DeactivateBuyButton ()
	{
		buyButtonCollider.enabled = false;
		buyButtonLabel.text = LanguageDictionary.talentStrings[108];
		
		buyButtonSprite.spriteName = "Regular-Buy-Button";
		buyButtonSprite.color = Color.gray;
		buyButtonLabel.color = Color.gray;
	}
	
	/// <summary>
	/// With isTalent false the label is left alone and treeItems is not read, which lets the armor
	/// tab use it while selectedTalent is -1.
	/// </summary>
	public void RegularBuyButton (bool isTalent = true)
	{
		buyButtonCollider.enabled = true;
		
		buyButtonSprite.spriteName = "Regular-Buy-Button";
		buyButtonSprite.color = Color.white;
		buyButtonLabel.color = Color.white;

		if(isTalent)
		{
			if(treeItems[selectedTalent].MyTalent.talentLevel > 0)
				buyButtonLabel.text = LanguageDictionary.talentStrings[105];
			else
				buyButtonLabel.text = LanguageDictionary.talentStrings[104];
		}
	}
	
	public void MaxedOutBuyButton ()
	{
		buyButtonCollider.enabled = false;
		buyButtonLabel.text = LanguageDictionary.talentStrings[103];
		
		buyButtonSprite.spriteName = "Maxed-Buy-Button";
		buyButtonSprite.color = Color.white;
		buyButtonLabel.color = Color.white;
	}

	public void EquipBuyButton ()
	{
		buyButtonCollider.enabled = true;
		buyButtonLabel.text = LanguageDictionary.talentStrings[128];
		
		buyButtonSprite.spriteName = "Regular-Buy-Button";
		buyButtonSprite.color = Color.white;
		buyButtonLabel.color = Color.white;
	}
	
	public void EquippedBuyButton ()
	{
		buyButtonCollider.enabled = false;
		buyButtonLabel.text = LanguageDictionary.talentStrings[129]; 
		
		buyButtonSprite.spriteName = "Maxed-Buy-Button";
		buyButtonSprite.color = Color.white;
		buyButtonLabel.color = Color.white;
	}
	
	
	/// <summary>
	/// Handles the shared buy button for whichever tab is open: equip armor on tab 3, buy or equip
	/// an active skill, or buy a level of a passive talent.
	/// </summary>
	void BuyButton () {
		if(selectedTree == 3)
		{
			if(selectedArmor != -1)
			{
				// Too low a character level and an already-worn armor both open the same popup.
				if(PlayerStats.currentCharacter.characterLevel < DataStore.Instance.armorLevelRequirements[selectedArmor])
					PopupHandler.Instance.OpenPopup(LanguageDictionary.talentStrings[119], LanguageDictionary.talentStrings[120], false);
				else if(PlayerStats.currentCharacter.characterSkin == selectedArmor)
					PopupHandler.Instance.OpenPopup(LanguageDictionary.talentStrings[119], LanguageDictionary.talentStrings[120], false);
				else
				{
					MasterAudio.PlaySoundAndForget(StarterMainMenu.equipItemSG);

					// The new set is equipped before the old skin's item is unequipped, and only
					// then is characterSkin overwritten, because the unequip call reads the old
					// value.
					armorItems[selectedArmor].EquipArmor();
					armorItems[PlayerStats.currentCharacter.characterSkin].UnequipArmor();
					// Key is the slot string, "c", the character as two digits and "sk", so
					// character 3 gives slot + "c03sk".
					PlayerPrefs.SetInt(PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "sk", selectedArmor);
					
					
					
					PlayerStats.currentCharacter.characterSkin = selectedArmor;
				}
			}
		}
		// if not armor selected do else
		/////////////////////////////// it's a talent! ///////////////////////
		else 
		if(treeItems[selectedTalent].IsActiveSkill) {
			if(treeItems[selectedTalent].MyTalent.talentId != DataStore.Instance.GetEquippedSkill()){
				// check if first time
				if(treeItems[selectedTalent].MyTalent.talentLevel == 0) {
					// Learning an active skill for the first time costs talentPrice times 1,
					// because its level is still 0.
					if(PlayerStats.playerGold >= treeItems[selectedTalent].MyTalent.talentPrice * (treeItems[selectedTalent].MyTalent.talentLevel + 1)) {
						PlayerStats.playerGold -= treeItems[selectedTalent].MyTalent.talentPrice * (treeItems[selectedTalent].MyTalent.talentLevel+1);
						PlayerPrefs.SetInt(PlayerStats.playerSlotString + "pg", PlayerStats.playerGold);
						
						treeItems[selectedTalent].BuySkill();

						MasterAudio.PlaySoundAndForget(StarterMainMenu.buyingItemSG);

						// first set all to 0 and then update
						for(byte i = 0; i < treeItems.Count; i++){
							if(i == selectedTalent)
								continue;
							
							if(treeItems[i].IsActiveSkill)
								treeItems[i].InitializeSkill();
						}
						
						// update everything
						for(byte i = 0; i < treeItems.Count; i++){
							treeItems[i].UpdateSkill();
						}
						
						// The point is spent and saved, and so is the talent level under slot +
						// "c" + character + "t" + tree + "s" + id: character 3, tree 1 and talent
						// 7 give slot + "c03t01s7".
						PlayerStats.currentCharacter.characterSkillPoints--;
						PlayerPrefs.SetInt(PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "sp", PlayerStats.currentCharacter.characterSkillPoints);
						
						PlayerPrefs.SetInt(string.Concat(
							PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "t",
							selectedTree.ToString("d2"), "s", treeItems[selectedTalent].MyTalent.talentId.ToString()), treeItems[selectedTalent].MyTalent.talentLevel);
						
						// On the last point, every item is reset and the button goes to its
						// no-points state.
						if(PlayerStats.currentCharacter.characterSkillPoints == 0)
						{
							for(byte i = 0; i < treeItems.Count; i++){
								treeItems[i].InitializeSkill();
							}
							NoPointsBuyButton();
						}
						
						UpdateTalentInfos();
						UpdateCurrency();
					}
				} 
				// else just buy it
				else {
					// An active skill that already has a level and is not equipped goes through
					// BuySkill again with no gold or point charge, and the equip sound plays.
					treeItems[selectedTalent].BuySkill();

					MasterAudio.PlaySoundAndForget(StarterMainMenu.equipSkillSG);

					for(byte i = 0; i < treeItems.Count; i++){
						if(i == selectedTalent)
							continue;
						
						if(treeItems[i].IsActiveSkill)
							treeItems[i].InitializeSkill();
					}					
				}
			}
		}
		else if(treeItems[selectedTalent].MyTalent.talentLevel < treeItems[selectedTalent].MyTalent.talentMaxLevel)
		{
			if(PlayerStats.currentCharacter.characterSkillPoints > 0)
			{
				if(PlayerStats.playerGold >= treeItems[selectedTalent].MyTalent.talentPrice * (treeItems[selectedTalent].MyTalent.talentLevel + 1)) {
					PlayerStats.playerGold -= treeItems[selectedTalent].MyTalent.talentPrice * (treeItems[selectedTalent].MyTalent.talentLevel+1);
					PlayerPrefs.SetInt(PlayerStats.playerSlotString + "pg", PlayerStats.playerGold);
	
					treeItems[selectedTalent].BuySkill();

					MasterAudio.PlaySoundAndForget(StarterMainMenu.buyingItemSG);
	
					// update every time you invest
					for(byte i = 0; i < treeItems.Count; i++){
						treeItems[i].UpdateSkill();
					}
					
					PlayerStats.currentCharacter.characterSkillPoints--;
					PlayerPrefs.SetInt(PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "sp", PlayerStats.currentCharacter.characterSkillPoints);
					
					PlayerPrefs.SetInt(string.Concat(
						PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "t",
						selectedTree.ToString("d2"), "s", treeItems[selectedTalent].MyTalent.talentId.ToString()), treeItems[selectedTalent].MyTalent.talentLevel);
					
					if(PlayerStats.currentCharacter.characterSkillPoints == 0)
					{
						for(byte i = 0; i < treeItems.Count; i++){
							treeItems[i].InitializeSkill();
						}
						NoPointsBuyButton();
					}
					
					UpdateTalentInfos();
					UpdateCurrency();					
				} else {
					PopupHandler.Instance.OpenPopup(LanguageDictionary.talentStrings[115], LanguageDictionary.talentStrings[116], false);
				}
			} else {
				PopupHandler.Instance.OpenPopup(LanguageDictionary.talentStrings[117], LanguageDictionary.talentStrings[118], false);
			}
		} else {
			PopupHandler.Instance.OpenPopup(LanguageDictionary.talentStrings[119], LanguageDictionary.talentStrings[120], false);
		}
	}
	
	/// <summary>
	/// The confirm handler is added after the popup opens and removes itself once it runs, so a
	/// later confirm does not reset again.
	/// </summary>
	void ResetButton () {
		PopupHandler.Instance.OpenPopup(LanguageDictionary.talentStrings[121], LanguageDictionary.talentStrings[122], true);
		PopupHandler.Instance.onConfirm += ConfirmResetTree;
	}
	
	/// <summary>
	/// Resets the selected tree. For every talent with levels, it refunds gold for each level
	/// bought and returns the skill points, then sets the level to 0 and saves it.
	/// </summary>
	void ConfirmResetTree () {
		// set all items of the selected tree to level 0
		// collect the points of the selected tree
		for(byte i = 0; i < PlayerStats.currentCharacter.talentTrees[selectedTree].treePassiveTalents.Length; i++) {
			if(PlayerStats.currentCharacter.talentTrees[selectedTree].treePassiveTalents[i].talentLevel > 0)
			{
				// Each level j is refunded as RoundToInt(talentPrice * j * buyBackPercentage);
				// price 100, level 3 and a percentage of 0.5 give 50 + 100 + 150 = 300.
				for(byte j = 1; j <= PlayerStats.currentCharacter.talentTrees[selectedTree].treePassiveTalents[i].talentLevel; j++)
				PlayerStats.playerGold += Mathf.RoundToInt(PlayerStats.currentCharacter.talentTrees[selectedTree].treePassiveTalents[i].talentPrice * j * GlobalVars.buyBackPercentage);
				PlayerStats.currentCharacter.characterSkillPoints += PlayerStats.currentCharacter.talentTrees[selectedTree].treePassiveTalents[i].talentLevel;
				PlayerStats.currentCharacter.talentTrees[selectedTree].treePassiveTalents[i].talentLevel = 0;
				PlayerPrefs.SetInt(string.Concat(
						PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "t",
						selectedTree.ToString("d2"), "s", PlayerStats.currentCharacter.talentTrees[selectedTree].treePassiveTalents[i].talentId.ToString()), 
									PlayerStats.currentCharacter.talentTrees[selectedTree].treePassiveTalents[i].talentLevel);
			}
		}
		
		for(byte i = 0; i < PlayerStats.currentCharacter.talentTrees[selectedTree].treeActiveTalents.Length; i++) {
			if(PlayerStats.currentCharacter.talentTrees[selectedTree].treeActiveTalents[i].talentLevel > 0)
			{
				// An equipped active skill in this tree is unequipped through EquipSkill(-1)
				// before its level is cleared.
				if(PlayerStats.currentCharacter.talentTrees[selectedTree].treeActiveTalents[i].equipped)
					DataStore.Instance.EquipSkill(-1);
				
				for(byte j = 1; j <= PlayerStats.currentCharacter.talentTrees[selectedTree].treeActiveTalents[i].talentLevel; j++)
				PlayerStats.playerGold += Mathf.RoundToInt(PlayerStats.currentCharacter.talentTrees[selectedTree].treeActiveTalents[i].talentPrice * j * GlobalVars.buyBackPercentage);
				PlayerStats.currentCharacter.characterSkillPoints += PlayerStats.currentCharacter.talentTrees[selectedTree].treeActiveTalents[i].talentLevel;
				PlayerStats.currentCharacter.talentTrees[selectedTree].treeActiveTalents[i].talentLevel = 0;
				PlayerPrefs.SetInt(string.Concat(
						PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "t",
						selectedTree.ToString("d2"), "s", PlayerStats.currentCharacter.talentTrees[selectedTree].treeActiveTalents[i].talentId.ToString()), 
									PlayerStats.currentCharacter.talentTrees[selectedTree].treeActiveTalents[i].talentLevel);
			}
		}
		// The tree's point count is zeroed, and points and gold are saved once after both loops.
		PlayerStats.currentCharacter.talentTreePoints[selectedTree] = 0;
		
		PlayerPrefs.SetInt(PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "sp", PlayerStats.currentCharacter.characterSkillPoints);
		PlayerPrefs.SetInt(PlayerStats.playerSlotString + "pg", PlayerStats.playerGold);
		
		// Every skill item is reset and unselected so the UI matches the zeroed levels.
		for(byte i = 0; i < treeItems.Count; i++){
			treeItems[i].InitializeSkill();
			treeItems[i].UnselectTalent();
		}

		MasterAudio.PlaySoundAndForget(StarterMainMenu.gainGoldSG);
		PopupHandler.Instance.onConfirm -= ConfirmResetTree;
		RestoreSelectionDefaults();
		
		UpdateCurrency();
	}
	
	
	/// <summary>
	/// Does nothing if the same armor is chosen again. It hides the preview of the previous choice,
	/// or of the worn skin when nothing was chosen, then shows the new one.
	/// </summary>
	public void SelectArmor (int armorIndex) {
		if(selectedArmor != armorIndex)
		{
			if(selectedArmor != -1)
			{
				armorItems[selectedArmor].UnselectArmor();				
				armorSets[selectedArmor].SetActive(false);
			} else {
				armorSets[PlayerStats.currentCharacter.characterSkin].SetActive(false);
			}
			
			selectedArmor = armorIndex;
			
			armorItems[selectedArmor].SelectArmor();
			armorSets[selectedArmor].SetActive(true);
			
			UpdateArmorInfos(armorIndex);
		}
	}
	
	/// <summary>
	/// Clears the armor selection, shows placeholder text and a greyed button, and shows only the
	/// preview of the worn skin.
	/// </summary>
	void RestoreArmorSelectionDefaults () {
		selectedArmor = -1;
	
		descTitleLabel.text = string.Format(LanguageDictionary.talentStrings[123], LanguageDictionary.talentStrings[110]);
		descPriceLabel.text = string.Format(LanguageDictionary.talentStrings[124], "--");
		descLabel.text = LanguageDictionary.talentStrings[111];
		
		DeactivateBuyButton();
		
		buyButtonLabel.text = LanguageDictionary.talentStrings[112];
		
		for(byte i = 0; i < armorItems.Length; i++)
		{
			armorItems[i].UnselectArmor();
			if(i == PlayerStats.currentCharacter.characterSkin)
				armorSets[i].SetActive(true);
			else
				armorSets[i].SetActive(false);
		}
	}
	
	
	/// <summary>
	/// Armor names sit 500 entries and descriptions 600 entries after the armor index in the string
	/// table. The price line shows the level requirement with one of two prefixes, chosen by
	/// whether the character meets it.
	/// </summary>
	public void UpdateArmorInfos (int armorIndex) {
		descTitleLabel.text = string.Format(LanguageDictionary.talentStrings[123], LanguageDictionary.talentStrings[armorIndex+500]);
		descLabel.text = LanguageDictionary.talentStrings[armorIndex+600];
		if(PlayerStats.currentCharacter.characterLevel >= DataStore.Instance.armorLevelRequirements[armorIndex])
		{	
			descPriceLabel.text = string.Format(LanguageDictionary.talentStrings[124], LanguageDictionary.talentStrings[127] + LanguageDictionary.talentStrings[125] + DataStore.Instance.armorLevelRequirements[armorIndex].ToString());
			// The worn armor gets the dead maxed-style button with the equipped label; other armor
			// the character can wear gets a live equip button.
			if(PlayerStats.currentCharacter.characterSkin == armorIndex)
			{
				MaxedOutBuyButton();
				buyButtonLabel.text = LanguageDictionary.talentStrings[129];
			}
			else
			{
				RegularBuyButton(false);
				buyButtonLabel.text = LanguageDictionary.talentStrings[128];
			}
		}
		else
		{
			descPriceLabel.text = string.Format(LanguageDictionary.talentStrings[124], LanguageDictionary.talentStrings[126] + LanguageDictionary.talentStrings[125] + DataStore.Instance.armorLevelRequirements[armorIndex].ToString());
			DeactivateBuyButton();
		}
	}
}
