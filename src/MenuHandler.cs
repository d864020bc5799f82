/*
 * Drives a tabbed menu: each button handler passes a tab index to UpdateMenus, which fires
 * onMenuChange, tweens every other panel out and the chosen one in. Start first opens the home
 * tab, fills the menu-bar labels and logo from LanguageDictionary, then walks a chain of tutorial
 * flags in a fixed order (skills, buffs, shop, missions). For each tab it either shows the
 * "menuBar" label set and may start that tab's tutorial coroutine, or shows the "dmenuBar" set
 * instead.
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour {
	public GenericHudTweener[] menuTweeners;
	/// <summary>
	/// Starts at -1 so the first UpdateMenus call, for any index, is never skipped as a repeat.
	/// </summary>
	private int selectedMenu = -1;
	public delegate void OnMenuChange();
	public event OnMenuChange onMenuChange;
	//*********** Language
	public UILabel dmenuBarSkillsLabel;
	public UILabel dmenuBarShopLabel;
	public UILabel dmenuBarMissionsLabel;
	public UILabel dmenuBarBuffsLabel;
	public UILabel menuBarSkillsLabel;
	public UILabel menuBarShopLabel;
	public UILabel menuBarMissionsLabel;
	public UILabel menuBarBuffsLabel;
	public UISprite menuBarLogo;
	//***********
	private bool hasStartedTutorial;
	public SkillsTutorialHandler skillTutorial;
	public ShopTutorialHandler shopTutorial;
	public MissionsTutorialHandler missionTutorial;
	public BuffsTutorialHandler buffTutorial;
	private GenericListButtonHandler listHandler;
	//*****************************************************
	void Start () {
		// Runs before listHandler is assigned; this is safe because UpdateMenus does not use
		// listHandler.
		HomeButton ();
		listHandler = GetComponentInChildren<GenericListButtonHandler> ();
		//Language
		dmenuBarSkillsLabel.text = LanguageDictionary.genericStrings [1];
		dmenuBarShopLabel.text = LanguageDictionary.genericStrings [2];
		dmenuBarMissionsLabel.text = LanguageDictionary.genericStrings [3];
		dmenuBarBuffsLabel.text = LanguageDictionary.genericStrings [4];
		menuBarSkillsLabel.text = LanguageDictionary.genericStrings [1];
		menuBarShopLabel.text = LanguageDictionary.genericStrings [2];
		menuBarMissionsLabel.text = LanguageDictionary.genericStrings [3];
		menuBarBuffsLabel.text = LanguageDictionary.genericStrings [4];
		menuBarLogo.spriteName = "Logo-" + LanguageDictionary.selectedLanguage;
		//
		float totalCost = 0;
		// Sums 6 times each whole number from min(skill points, 5) down to 1. For 3 points: 18 +
		// 12 + 6 = 36. For 7 points it caps at 5, giving 90. For 0 points the loop does not run
		// and the cost stays 0.
		for (float i = Mathf.Min (PlayerStats.currentCharacter.characterSkillPoints, 5); i > 0; i--) {
			totalCost += i * 6;
		}
		// && binds tighter than ||, so this is (points, gold, tutorial and gameplay-tutorial
		// checks) OR ranSkillsTutorial. Once the skills tutorial has run, the tab stays on the
		// "menuBar" label set without restarting it.
		if (PlayerStats.currentCharacter.characterSkillPoints > 0 && PlayerStats.playerGold > totalCost && !hasStartedTutorial && GlobalVars.ranGameplayTutorial || GlobalVars.ranSkillsTutorial) {
			if (!GlobalVars.ranSkillsTutorial)
				StartCoroutine (MenuTutorialHandler.Instance.StartSkillsTutorial ());
			dmenuBarSkillsLabel.transform.parent.gameObject.SetActive (false);
			menuBarSkillsLabel.transform.parent.gameObject.SetActive (true);
		} else {
			dmenuBarSkillsLabel.transform.parent.gameObject.SetActive (true);
			menuBarSkillsLabel.transform.parent.gameObject.SetActive (false);
		}
		// Each later tab unlocks only after the previous tutorial in the chain has run, or stays
		// unlocked once its own tutorial has.
		if (GlobalVars.ranSkillsTutorial && !hasStartedTutorial || GlobalVars.ranBuffsTutorial) {
			if (!GlobalVars.ranBuffsTutorial)
				StartCoroutine (MenuTutorialHandler.Instance.StartBuffsTutorial ());
			dmenuBarBuffsLabel.transform.parent.gameObject.SetActive (false);
			menuBarBuffsLabel.transform.parent.gameObject.SetActive (true);
		} else {
			dmenuBarBuffsLabel.transform.parent.gameObject.SetActive (true);
			menuBarBuffsLabel.transform.parent.gameObject.SetActive (false);
		}
		if (GlobalVars.ranBuffsTutorial && !hasStartedTutorial || GlobalVars.ranShopTutorial) {
			if (!GlobalVars.ranShopTutorial)
				StartCoroutine (MenuTutorialHandler.Instance.StartShopTutorial ());
			dmenuBarShopLabel.transform.parent.gameObject.SetActive (false);
			menuBarShopLabel.transform.parent.gameObject.SetActive (true);
		} else {
			dmenuBarShopLabel.transform.parent.gameObject.SetActive (true);
			menuBarShopLabel.transform.parent.gameObject.SetActive (false);
		}
		if (GlobalVars.ranShopTutorial && !hasStartedTutorial || GlobalVars.ranMissionsTutorial) {
			if (!GlobalVars.ranMissionsTutorial)
				StartCoroutine (MenuTutorialHandler.Instance.StartMissionTutorial ());
			dmenuBarMissionsLabel.transform.parent.gameObject.SetActive (false);
			menuBarMissionsLabel.transform.parent.gameObject.SetActive (true);
		} else {
			dmenuBarMissionsLabel.transform.parent.gameObject.SetActive (true);
			menuBarMissionsLabel.transform.parent.gameObject.SetActive (false);
		}
	}
	void HomeButton () {
		UpdateMenus (0);
	}

	void SkillsButton () {
		UpdateMenus (1);
	}

	void ShopButton () {
		UpdateMenus (2);
	}

	void MissionsButton () {
		UpdateMenus (3);
	}
	void PowerUpsButton () {
		UpdateMenus (4);
	}
	void OptionsButton () {
		UpdateMenus (5);
	}

	void CreditsButton () {
		UpdateMenus (6);
		listHandler.SelectButton (-1);
	}

	/// <summary>
	/// menuTweeners needs an entry for every index passed in (0 to 6, so at least seven).
	/// Reselecting the current tab returns early, without firing onMenuChange or replaying tweens.
	/// </summary>
	void UpdateMenus (int menuindex) {
		if (menuindex == selectedMenu)
			return;
		// Subscribers run before selectedMenu changes, so they still see the previous tab.
		if (onMenuChange != null)
			onMenuChange ();
		selectedMenu = menuindex;
		for (int i = 0; i < menuTweeners.Length; i++) {
			if (i != menuindex)
				menuTweeners [i].TweenOut ();

		}
		menuTweeners [menuindex].TweenIn ();
	}
}
