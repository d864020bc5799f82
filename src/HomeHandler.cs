/*
 * Runs the home menu's start-floor picker: it turns the saved deepest floor into a range of
 * selectable steps, shows the chosen step's starting floor, and launches a dungeon run from it.
 * Start derives the step range once, the arrow buttons move within it through UpdateButtons, and
 * StartButton turns the same step into the run's starting level. A popup opened by PlayButton
 * stays open until the parent MenuHandler's menu-change event closes it.
 */
using System;
using UnityEngine;

public class HomeHandler : MonoBehaviour
{
	public GenericHudTweener popupHudTweener;
	public UILabel startingFloorTitle;
	public UILabel startingFloorDesc;
	public UILabel startingFloor;
	public UISprite previousArrow;
	public UISprite nextArrow;
	public Collider playButtonCollider;
	private int targetDifficulty;
	private int maxDifficulty;
	private bool isPopupOpen;
	private MenuHandler menuHandler;
	private bool lastStepAtDeepestFloor;
	private void Awake()
	{
		this.startingFloorTitle.text = LanguageDictionary.genericStrings[5];
		this.startingFloorDesc.text = LanguageDictionary.genericStrings[6];
		// The parent must carry a MenuHandler; Unity runs Awake before OnEnable, so this is set
		// before the subscription uses it.
		this.menuHandler = base.transform.parent.GetComponent<MenuHandler>();
	}
	private void Start()
	{
		int deepestLevel = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "dd", 1);
		// Each full block of five floors adds one step. For example, a deepest floor of 12 becomes
		// 7 and then 2, giving two steps.
		while (deepestLevel > 5)
		{
			deepestLevel -= 5;
			this.maxDifficulty++;
		}
		// A leftover past floor 1 adds one more step that starts at the deepest floor itself. For
		// 12, the leftover 2 makes maxDifficulty 3.
		if (deepestLevel != 0 && deepestLevel != 1)
		{
			this.maxDifficulty++;
			this.lastStepAtDeepestFloor = true;
		}
		this.targetDifficulty = this.maxDifficulty;
		this.UpdateButtons();
	}
	private void OnEnable()
	{
		this.menuHandler.onMenuChange += new MenuHandler.OnMenuChange(this.ChangeMenu);
	}
	private void OnDisable()
	{
		this.menuHandler.onMenuChange -= new MenuHandler.OnMenuChange(this.ChangeMenu);
	}
	private void PlayButton()
	{
		// While the popup is open the play collider is also off, so this guard and ChangeMenu keep
		// the open and close calls paired.
		if (this.isPopupOpen)
		{
			return;
		}
		this.popupHudTweener.TweenIn();
		this.isPopupOpen = true;
		this.playButtonCollider.enabled = false;
	}
	private void PreviousButton()
	{
		this.targetDifficulty--;
		this.UpdateButtons();
	}
	private void NextButton()
	{
		this.targetDifficulty++;
		this.UpdateButtons();
	}
	private void UpdateButtons()
	{
		if (this.maxDifficulty != 0)
		{
			if (this.targetDifficulty == this.maxDifficulty)
			{
				// The collider state doubles as the shown state, so the fade only starts when the
				// arrow actually changes.
				if (this.nextArrow.collider.enabled)
				{
					TweenAlpha.Begin(this.nextArrow.gameObject, 0.2f, 0f);
					this.nextArrow.collider.enabled = false;
				}
			}
			else if (!this.nextArrow.collider.enabled)
			{
				TweenAlpha.Begin(this.nextArrow.gameObject, 0.2f, 1f);
				this.nextArrow.collider.enabled = true;
			}
			if (this.targetDifficulty == 0)
			{
				if (this.previousArrow.collider.enabled)
				{
					TweenAlpha.Begin(this.previousArrow.gameObject, 0.2f, 0f);
					this.previousArrow.collider.enabled = false;
				}
			}
			else if (!this.previousArrow.collider.enabled)
			{
				TweenAlpha.Begin(this.previousArrow.gameObject, 0.2f, 1f);
				this.previousArrow.collider.enabled = true;
			}
		}
		else
		{
			// With a single step, neither arrow can move anywhere, so both are hidden at once
			// without a fade.
			this.nextArrow.alpha = 0f;
			this.nextArrow.collider.enabled = false;
			this.previousArrow.alpha = 0f;
			this.previousArrow.collider.enabled = false;
		}
		if (this.lastStepAtDeepestFloor)
		{
			if (this.targetDifficulty == this.maxDifficulty)
			{
				// "d2" pads the floor to two digits, so 7 shows as "07".
				this.startingFloor.text = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "dd", 1).ToString("d2");
				return;
			}
			this.startingFloor.text = (1 + this.targetDifficulty * GlobalVars.difficultyThreshold).ToString("d2");
			return;
		}
		else
		{
			this.startingFloor.text = (1 + this.targetDifficulty * GlobalVars.difficultyThreshold).ToString("d2");
		}
	}
	private void StartButton()
	{
		PlayerStats.LoadCharacterStats();
		// This must choose the same floor that UpdateButtons displays for the step.
		if (this.lastStepAtDeepestFloor)
		{
			if (this.targetDifficulty == this.maxDifficulty)
			{
				GlobalVars.currentDungeonLevel = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "dd", 1);
			}
			else
			{
				GlobalVars.currentDungeonLevel = 1 + this.targetDifficulty * GlobalVars.difficultyThreshold;
			}
		}
		else
		{
			GlobalVars.currentDungeonLevel = 1 + this.targetDifficulty * GlobalVars.difficultyThreshold;
		}
		PlayerStats.playerKeys = 0;
		// The int overload of Random.Range excludes the upper bound, so the tileset is 0, 1 or 2.
		int tileset = UnityEngine.Random.Range(0, 3);
		GlobalVars.lastRandomTileset = tileset;
		GlobalStats.SkillUsed(PlayerStats.equippedSkillId);
		for (byte i = 0; i < PlayerStats.currentCharacter.meleeWeapons.Length; i += 1)
		{
			if (PlayerStats.currentCharacter.meleeWeapons[i].weaponEquipped)
			{
				GlobalStats.WeaponUsed(PlayerStats.currentCharacter.meleeWeapons[i].weaponId);
			}
		}
		bool hasRangedWeapon = false;
		// Only the first equipped ranged weapon is recorded. If none is equipped, -1 is recorded
		// instead.
		for (byte r = 0; r < PlayerStats.currentCharacter.rangedWeapons.Length; r += 1)
		{
			if (PlayerStats.currentCharacter.rangedWeapons[r].weaponEquipped)
			{
				GlobalStats.WeaponUsed(PlayerStats.currentCharacter.rangedWeapons[r].weaponId);
				hasRangedWeapon = true;
				break;
			}
		}
		if (!hasRangedWeapon)
		{
			GlobalStats.WeaponUsed(-1);
		}
		GlobalStats.RunStarted();
		string extension = string.Empty;
		// The larger multiple is tested first, so floor 60 gets "KeeOth" rather than "IceKing" or
		// "Gummy".
		if (GlobalVars.currentDungeonLevel % 30 == 0)
		{
			extension = "KeeOth";
		}
		else if (GlobalVars.currentDungeonLevel % 20 == 0)
		{
			extension = "IceKing";
		}
		else if (GlobalVars.currentDungeonLevel % 10 == 0)
		{
			extension = "Gummy";
		}
		if (GlobalVars.ranGameplayTutorial)
		{
			SceneChanger.Instance.LoadScene("Dungeon" + tileset.ToString("d2") + extension);
			return;
		}
		// Until the gameplay tutorial has run, the fixed tutorial scene loads in place of the
		// chosen floor.
		SceneChanger.Instance.LoadScene("Dungeon00t");
	}
	private void ChangeMenu()
	{
		// This is subscribed to the menu-change event, so leaving this menu also closes the popup
		// and makes play clickable again.
		this.popupHudTweener.TweenOut();
		this.isPopupOpen = false;
		this.playButtonCollider.enabled = true;
	}
}
