/*
 * Drives the tutorial scene as a numbered step machine held in tutorialStep. Start spawns the
 * scene's objects from overlay tile codes, waits a frame, locks the player and then calls
 * ProcessTutorialStep, which starts one coroutine for the current step. Dialogue steps move on
 * when the Ok, Confirm and Deny handlers set tutorialStep and call ProcessTutorialStep again.
 * Other steps move on through NextStep, called by floor triggers, monster doors, potion use or
 * step 16's wait for enemies. Step 51 unlocks the player, records completion in PlayerPrefs and
 * loads the dungeon scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This handler is to be used in Game Tutorial scene. 
/// It is used to manage everything that happens in the scene.
/// </summary>
public class GameTutorialHandler : TutorialHandler
{
	#region Instance

	/// <summary>
	/// Cached handler. Awake fills it, so Instance only searches the scene when this is empty or
	/// the object has been destroyed.
	/// </summary>
	private static GameTutorialHandler instance;

	/// <summary>
	/// Returns the active instance of <see cref="GameTutorialHandler"/>, looking it up in the scene if it is not cached yet.
	/// </summary>
	public static GameTutorialHandler Instance
	{
		get
		{
			if(instance == null)
			{
				// Unity's == null is also true for a destroyed object, so a stale cache triggers a
				// fresh scene search. If no handler exists the result stays null.
				instance = FindObjectOfType(typeof(GameTutorialHandler)) as GameTutorialHandler;
			}
			return instance;
		}
	}
	#endregion

	public GameObject[] sgCreators;
	/// <summary>
	/// Read by position: 0 exploding pot, 1 pot cabinet, 2 step 14 door, 3 next level door, 4
	/// monster door (used for both step 5 and step 9), 5 step trigger. Reordering the array changes
	/// what each tile code spawns.
	/// </summary>
	public GameObject[] specialTutorialObjects;
	public GameObject dmgDealerPrefab;
	/// <summary>
	/// Created inactive in Awake, then moved to explosionPosition and activated in step 13.
	/// </summary>
	private GameObject dmgDealer;
	private InstantAttackHandler dmgDealerHandler;
	/// <summary>
	/// Set by the tile with code 70. If several such tiles exist, the last one scanned wins.
	/// </summary>
	private Vector3 explosionPosition;

	private float tileSize;
	private HealthHandler playerHealthHandler;

	/// <summary>
	/// Tile codes indexed [row, column]. The row becomes world z and the column becomes world x.
	/// </summary>
	private int[,] overlayTiles;
	private GameTutorialMonsterDoor step5Door;
	private GameTutorialMonsterDoor step9Door;
	private GenericDoorBehavior step14Door;
	private NextLevelDoorBehavior nextLevelDoor;
	
	protected override void Awake()
	{
		// Set before base.Awake so Instance returns this object, without a search, to anything
		// that runs during it.
		instance = this;

		base.Awake();

		#region dmg dealer for potion explosion instantiation

		// The damage dealer is configured once here with 250 damage and a 3 second duration, and
		// CanProc is off. It stays hidden until step 13.
		dmgDealer = Instantiate(dmgDealerPrefab) as GameObject;
		dmgDealer.SetActive(false);

		dmgDealerHandler = dmgDealer.GetComponent<InstantAttackHandler>();
		dmgDealerHandler.Damage = 250f;
		dmgDealerHandler.transform.localScale = Vector3.one;
		dmgDealerHandler.CanProc = false;
		dmgDealerHandler.AttackHandlerDuration = 3f;
		#endregion
	}

	/// <summary>
	/// Unity runs Start as a coroutine because it returns IEnumerator. overlayTiles and tileSize
	/// must be read before SpawnSpecialObjects, which uses both.
	/// </summary>
	IEnumerator Start()
	{
		for(byte i = 0; i < sgCreators.Length; i++)
		{
			Instantiate(sgCreators[i]);
		}

		overlayTiles = DungeonGenerator.Instance.GetComponent<PremadeDungeon>().overlayTiles;

		tileSize = DungeonGenerator.Instance.TILE_SIZE;

		SpawnSpecialObjects();

		// NOTE: wait for 1 frame before fetching the healthhandler
		yield return null;

		// If no PlayerHealthHandler exists yet, this is null and the lock calls below throw.
		playerHealthHandler = FindObjectOfType<PlayerHealthHandler>();

		playerHealthHandler.ApplyMovementLock();
		playerHealthHandler.ApplyRotationLock();
		playerHealthHandler.ApplySpellLock();

		IngameHandler.Instance.HideGameInterface();

		// slight delay before starting
		yield return new WaitForSeconds(1f);

		// Runs whatever step tutorialStep holds once the player is locked and the interface is
		// hidden.
		ProcessTutorialStep();
	}

	void SpawnSpecialObjects()
	{
		// Scans every tile and spawns by code. For example, with tileSize 2, code 71 at i=3, j=5
		// places a cabinet at (10, 0, 6).
		for(int i = 0; i < overlayTiles.GetLength(0); i++)
		{
			for(int j = 0; j < overlayTiles.GetLength(1); j++)
			{
				switch(overlayTiles[i, j])
				{
					case 70: // exploding pot
						Instantiate(specialTutorialObjects[0], new Vector3(j * tileSize, 0, i * tileSize), Quaternion.Euler(270, 270, 0));
						explosionPosition = new Vector3(j * tileSize, 0, i * tileSize);
						break;

					case 71: // pot cabinet
						Instantiate(specialTutorialObjects[1], new Vector3(j * tileSize, 0, i * tileSize), Quaternion.Euler(270, 270, 0));
						break;

					case 72: // step 14 door
						GameObject door14 = Instantiate(specialTutorialObjects[2], new Vector3(j * tileSize, 0, i * tileSize), Quaternion.Euler(270, 90, 0)) as GameObject;
						step14Door = door14.GetComponent<GenericDoorBehavior>();
						break;

					case 73: // next level door
						GameObject nextLevelDoor = Instantiate(specialTutorialObjects[3], new Vector3(j * tileSize, 0, i * tileSize), Quaternion.Euler(270, 0, 0)) as GameObject;
						this.nextLevelDoor = nextLevelDoor.GetComponent<NextLevelDoorBehavior>();
						this.nextLevelDoor.SetInteractive(false);
						break;

					case 74: // step 5 monster door
						GameObject door5 = Instantiate(specialTutorialObjects[4], new Vector3(j * tileSize, 0, i * tileSize), Quaternion.Euler(270, 180, 0)) as GameObject;
						step5Door = door5.GetComponent<GameTutorialMonsterDoor>();
						break;

					case 75: // step 9 monster door
						// Same prefab as the step 5 door, rotated differently. Each door keeps its
						// own component reference so steps 5 and 9 can arm them separately.
						GameObject door9 = Instantiate(specialTutorialObjects[4], new Vector3(j * tileSize, 0, i * tileSize), Quaternion.Euler(270, 90, 0)) as GameObject;
						step9Door = door9.GetComponent<GameTutorialMonsterDoor>();
						break;

					#region step triggers

					// Each trigger code carries the step it ends, because GameTutorialHelper calls
					// NextStep only while TutorialStep equals stepToWork. No codes exist for steps
					// 5 and 9, which end through the monster doors, or for step 13, which ends on
					// potion use.
					case 80: // step 2
						SpawnStepTrigger(j, i, 2);
						break;

					case 81: // step 3
						SpawnStepTrigger(j, i, 3);
						break;

					case 82: // step 4
						SpawnStepTrigger(j, i, 4);
						break;

					case 83: // step 6
						SpawnStepTrigger(j, i, 6);
						break;

					case 84: // step 7
						SpawnStepTrigger(j, i, 7);
						break;

					case 85: // step 8
						SpawnStepTrigger(j, i, 8);
						break;

					case 86: // step 10
						SpawnStepTrigger(j, i, 10);
						break;

					case 87: // step 11
						SpawnStepTrigger(j, i, 11);
						break;

					case 88: // step 14
						SpawnStepTrigger(j, i, 14);
						break;

					case 89: // step 15
						SpawnStepTrigger(j, i, 15);
						break;
					#endregion
				}
			}
		}
	}

	/// <summary>
	/// xValue is the overlay column and zValue the row. A trigger entered during any other step
	/// does nothing.
	/// </summary>
	void SpawnStepTrigger(int xValue, int zValue, int stepToWork)
	{
		GameObject step = Instantiate(specialTutorialObjects[5], new Vector3(xValue * tileSize, 0, zValue * tileSize), Quaternion.Euler(270, 0, 0)) as GameObject;
		step.GetComponent<GameTutorialHelper>().stepToWork = stepToWork;
	}

	#region Button actions
	/// <summary>
	/// Walks the name dialogue 18→19→20→21→51 and 50→51, echoing the chosen answer in Finn's chat.
	/// ProcessTutorialStep runs even when the step matches no case, which restarts the current
	/// step's coroutine.
	/// </summary>
	protected override void OkButton()
	{
		base.OkButton();
		switch(tutorialStep)
		{
			case 18:
				tutorialStep = 19;
				StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[24]));
				break;

			case 19:
				tutorialStep = 20;
				StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[26]));
				break;

			case 20:
				tutorialStep = 21;
				StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[28]));
				break;

			case 21:
				// Both 21 and 50 lead to 51 with the same string. Each is the last choice before
				// the scene ends.
				tutorialStep = 51;
				StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[30]));
				break;

			case 50:
				tutorialStep = 51;
				StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[30]));
				break;
		}
		ProcessTutorialStep();
	}

	/// <summary>
	/// Confirming at step 0 jumps straight to step 2 and skips the second question in step 1.
	/// Confirming at step 1 also reaches step 2.
	/// </summary>
	protected override void ConfirmButton()
	{
		base.ConfirmButton();

		switch(tutorialStep)
		{
			case 0: // Do you need help?
				tutorialStep = 2;
				StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[1]));
				break;

			case 1:
				tutorialStep = 2;
				StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[4]));
				break;
		}

		ProcessTutorialStep();
	}

	/// <summary>
	/// Denying at step 0 asks again through step 1. Denying at step 1 goes to step 50 and skips the
	/// whole walkthrough.
	/// </summary>
	protected override void DenyButton()
	{
		base.DenyButton();

		switch(tutorialStep)
		{
			case 0: // Do you need help?
				tutorialStep = 1;
				StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[2]));
				break;

			case 1:
				tutorialStep = 50;
				StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[5]));
				break;
		}

		ProcessTutorialStep();
	}
	#endregion

	/// <summary>
	/// Each listed value starts exactly one coroutine. Any other value runs only the base logic.
	/// </summary>
	protected override void ProcessTutorialStep()
	{
		base.ProcessTutorialStep();

		switch(tutorialStep)
		{
			case 0: // Do you need help?
				StartCoroutine(RunTutorialStep0());
				break;

			case 1: // Players choice: Need help
				StartCoroutine(RunTutorialStep1());
				break;
			
			case 2: // Movement keys explanation
				StartCoroutine(RunTutorialStep2());
				break;

			case 3: // Players headed to cabinet
				StartCoroutine(RunTutorialStep3());
				break;

			case 4: // Explains distance shooting and cooldown
				StartCoroutine(RunTutorialStep4());
				break;

			case 5: // Forced to killing dark wizards
				StartCoroutine(RunTutorialStep5());
				break;

			case 6: // People are weird...
				StartCoroutine(RunTutorialStep6());
				break;

			case 7: // Melee attack explanation and dagger switch
				StartCoroutine(RunTutorialStep7());
				break;

			case 8: // Explanation of blocking enemy spells with melee attacks
				StartCoroutine(RunTutorialStep8());
				break;

            case 9: // Forced to kill melee monsters
				StartCoroutine(RunTutorialStep9());
				break;

			case 10: // Smoke explanation
				StartCoroutine(RunTutorialStep10());
				break;

			case 11: // Auto Aim explanation
				StartCoroutine(RunTutorialStep11());
				break;

			case 12: // Locking on targets explanation
				StartCoroutine(RunTutorialStep12());
				break;

			case 13: // Potion explanation with the selling pots forcing
				StartCoroutine(RunTutorialStep13());
				break;

			case 14: // Warning from finn after selling step completed
				StartCoroutine(RunTutorialStep14());
				break;

			case 15: // Friendly fire explanation
				StartCoroutine(RunTutorialStep15());
				break;

			case 16: // Killing the pinks midway
				StartCoroutine(RunTutorialStep16());
				break;

			case 17: // Good for now explanation
				StartCoroutine(RunTutorialStep17());
				break;

			case 18: // Fina asks whats your name
				StartCoroutine(RunTutorialStep18());
				break;

			case 19: // Means name
				StartCoroutine(RunTutorialStep19());
				break;

			case 20: // Madmans I guess
				StartCoroutine(RunTutorialStep20());
				break;

			case 21: // Tutorial completed
				StartCoroutine(RunTutorialStep21());
				break;

			case 50: // Step after train selecting 
				StartCoroutine(RunTutorialStep50());
				break;

			case 51:
				StartCoroutine(RunTutorialStep51());
				break;
		}
	}

	#region Tutorial step injectors
	/// <summary>
	/// Choice steps follow one pattern: Jake speaks, a pause, then Finn shows the options. The
	/// option strings match what the button handlers echo, such as strings 1 and 2 for Confirm and
	/// Deny at step 0.
	/// </summary>
	IEnumerator RunTutorialStep0()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[0]));
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[1], LanguageDictionary.tutorialStrings[2]));
	}

	IEnumerator RunTutorialStep1()
	{
		// The previous exchange is closed before the next prompt opens, so two chats never
		// overlap.
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[3]));
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[4], LanguageDictionary.tutorialStrings[5]));
	}

	IEnumerator RunTutorialStep2()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[6]));

		// Control returns only once the movement explanation is on screen. Finn then leaves and
		// the player walks to the step 2 trigger.
		playerHealthHandler.RemoveRotationLock();
		playerHealthHandler.RemoveMovementLock();
		playerHealthHandler.RemoveSpellLock();

		yield return new WaitForSeconds(3f);
		yield return StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[7]));
		yield return new WaitForSeconds(3f);
		yield return StartCoroutine(UnsummonFinn());
	}

	IEnumerator RunTutorialStep3()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[8]));
	}

	IEnumerator RunTutorialStep4()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[9]));
	}

	IEnumerator RunTutorialStep5()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[10]));

		IngameHandler.Instance.ShowGameInterface();
		// The door counts two monster kills, then opens itself and calls NextStep to reach step 6.
		step5Door.StartCounting(2);
	}

	IEnumerator RunTutorialStep6()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[11]));
	}
	
	IEnumerator RunTutorialStep7()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[12]));
	}

	IEnumerator RunTutorialStep8()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[13]));
	}

	IEnumerator RunTutorialStep9()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[14]));
		// Here six kills are needed before the door opens and step 10 begins.
		step9Door.StartCounting(6);
	}

	IEnumerator RunTutorialStep10()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[15]));
	}

	IEnumerator RunTutorialStep11()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[16]));
	}

	IEnumerator RunTutorialStep12()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[17]));
	}

	IEnumerator RunTutorialStep13()
	{
		// first create the explosion, then refill pots up to 5 and show chat
		dmgDealer.transform.position = explosionPosition;
		// Activating the preconfigured damage dealer at the pot's tile produces the explosion.
		dmgDealer.SetActive(true);

		// Tops potions up to exactly 5. For example, 2 potions means three refunds. The loop
		// relies on each refund raising playerPotions.
		while(PlayerStats.playerPotions < 5)
		{
			PlayerStats.RefundPotion(true);
		}

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[18]));

		// Subscribed only after the chat, so a potion used while Jake speaks does not skip the
		// step. The next use calls NextStep.
		PlayerStats.onPotionUse += NextStep;
	}

	void OnDestroy()
	{
		// Leaving during step 13 would leave the potion event calling a destroyed handler.
		PlayerStats.onPotionUse -= NextStep;
	}

	IEnumerator RunTutorialStep14()
	{
		// Removed first so later potion uses stop calling NextStep.
		PlayerStats.onPotionUse -= NextStep;

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[19]));
		
		// The door opens only after Jake's warning has been shown.
		step14Door.OpenDoor();
	}

	IEnumerator RunTutorialStep15()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[20]));
	}

	IEnumerator RunTutorialStep16()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[21]));

		// Polls once per frame. If no enemies are left, it moves on right after the chat.
		while(GlobalVars.enemiesAlive > 0)
		{
			yield return null;
		}

		// The next level door was made non-interactive at spawn, so the player cannot leave before
		// this point.
		nextLevelDoor.SetInteractive(true);

		NextStep();
	}

	IEnumerator RunTutorialStep17()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[22]));
	}

	IEnumerator RunTutorialStep18()
	{
		// Locks the player again for the name dialogue, which runs through the Ok button.
		playerHealthHandler.ApplyMovementLock();
		playerHealthHandler.ApplyRotationLock();
		playerHealthHandler.ApplySpellLock();

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[23]));
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		// Only one option is shown, so these steps advance through OkButton.
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[24]));
	}

	IEnumerator RunTutorialStep19()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[25]));
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[26]));
	}

	IEnumerator RunTutorialStep20()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[27]));
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[28]));
	}

	IEnumerator RunTutorialStep21()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[29]));
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[30]));
	}

	IEnumerator RunTutorialStep50()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[31]));
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		// Shows Finn string 30, the same option as step 21, so OkButton sends both paths to step
		// 51.
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[30]));
	}

	IEnumerator RunTutorialStep51()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());

		isTutorialRunning = false;

		playerHealthHandler.RemoveMovementLock();
		playerHealthHandler.RemoveRotationLock();
		playerHealthHandler.RemoveSpellLock();

		GlobalVars.ranGameplayTutorial = true;

		// The key is prefixed with the save slot, so completion is stored per slot. It is saved
		// alongside the global flag above.
		PlayerPrefs.SetInt(PlayerStats.playerSlotString + "rgpt", 1);

		// The scene change comes last, after the locks are lifted and completion is stored.
		SceneChanger.Instance.LoadScene("Dungeon00");
	}
	#endregion
}
