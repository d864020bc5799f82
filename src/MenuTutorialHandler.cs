/*
 * Runs four scripted menu tutorials, started by StartSkillsTutorial, StartBuffsTutorial,
 * StartShopTutorial and StartMissionTutorial, as one numbered step machine on top of
 * TutorialHandler. A Start coroutine picks a holder and its slide array, sets tutorialStep to 100,
 * 200, 300 or 400, and calls ProcessTutorialStep, which starts the matching RunTutorialStep
 * coroutine. Most steps swap chat bubbles and then offer one or two options through
 * OpenFinnThinking, or wait on a menu change, a skill-point drop or a timer. OkButton,
 * ConfirmButton and DenyButton choose the next number, echo the chosen option with OpenFinnChat
 * and dispatch again, so tutorialStep is the state they all share. Menu events reach ChangedMenu
 * to release waiting steps, and ChangeSlide cross-fades the selected holder between slides.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// tutorialStep, isTutorialRunning, the chat and summon coroutines, the two timers and NextStep are
/// not declared here and come from TutorialHandler. This class maps step numbers to dialogue lines
/// and UI actions.
/// </summary>
public class MenuTutorialHandler : TutorialHandler
{

	/// <summary>
	/// Indexed by tutorialSelected, where the Start methods use 0 for skills, 1 for buffs, 2 for
	/// shop and 3 for missions, so the array needs at least four entries. Awake deactivates every
	/// holder, and each Start method reactivates its own.
	/// </summary>
	public GameObject[] tutorialHolders;

	/// <summary>
	/// Index 0 of each slide array is the slide shown when its tutorial starts, and ChangeSlide
	/// moves between indices. The step code uses up to index 3 for skills, index 1 for buffs and
	/// shop, and index 2 for missions, so the arrays need at least 4, 2, 2 and 3 entries.
	/// </summary>
	public GameObject[] skillTutorialSlides;
	public GameObject[] buffTutorialSlides;
	public GameObject[] shopTutorialSlides;
	public GameObject[] missionTutorialSlides;

	/// <summary>
	/// Found on the parent transform in Awake rather than set in the inspector. Its onMenuChange
	/// feeds ChangedMenu for as long as this object exists.
	/// </summary>
	private MenuHandler menuHandler;
	/// <summary>
	/// Its onMenuChange is subscribed for the object's whole life, so a skill-tree menu change can
	/// end any menu wait that is open, in any of the four tutorials.
	/// </summary>
	public SkilltreeHandler skillTreeHandler;

	/// <summary>
	/// Step 111 sends a simulated OnButtonRelease to tree2Button.
	/// </summary>
	public GameObject tree2Button;
	public GameObject tree3Button;

	/// <summary>
	/// Steps 309, 310 and 312 send simulated OnButtonRelease messages to these three buttons, in
	/// that order.
	/// </summary>
	public GameObject shop2Button;
	public GameObject shop3Button;
	public GameObject shop4Button;

	/// <summary>
	/// Subscribed to ChangedMenu only while step 414 waits, then unsubscribed when the wait ends.
	/// OnDestroy also unsubscribes it.
	/// </summary>
	public MissionsMenuHandler missionsMenu;

	/// <summary>
	/// A step coroutine sets this to true and then polls it every frame. ChangedMenu clears it,
	/// which lets that coroutine continue. One flag serves every wait, so a change in any
	/// subscribed menu releases whichever step is waiting.
	/// </summary>
	bool waitingMenuToChange = false;

	/// <summary>
	/// Holds the index that the last ChangeSlide call activated, and the next call deactivates that
	/// index in the current array. It is 0 by default, which matches the slide each Start method
	/// shows.
	/// </summary>
	int oldSlide;

	/// <summary>
	/// Stays -1 until a Start method runs, and while it is -1 ChangeSlide returns at once.
	/// Otherwise it selects both the holder to fade and the slide array to switch.
	/// </summary>
	int tutorialSelected = -1;

	/// <summary>
	/// Awake stores this component here, so later reads of Instance skip the scene search.
	/// </summary>
	private static MenuTutorialHandler instance;
	public static MenuTutorialHandler Instance 
	{
		get
		{
			// The scene search runs only while nothing is stored, such as a read before any Awake.
			// It yields null when no MenuTutorialHandler is loaded.
			if(instance == null)
			{
				instance = FindObjectOfType(typeof(MenuTutorialHandler)) as MenuTutorialHandler;
			}
			
			return instance;
		}
	}
	
	/// <summary>
	/// Hides the holders and wires ChangedMenu to both menu events before base.Awake runs. The
	/// parent transform must carry a MenuHandler and skillTreeHandler must be assigned, or the
	/// subscriptions throw a NullReferenceException.
	/// </summary>
	protected override void Awake()
	{
		instance = this;

		// i is a byte, so this loop assumes at most 255 holders. The same holds for the slide
		// loops below.
		for(byte i = 0; i < tutorialHolders.Length; i++)
		{
			tutorialHolders[i].SetActive(false);
		}

		menuHandler = transform.parent.GetComponent<MenuHandler>();
		menuHandler.onMenuChange += ChangedMenu;
				
		skillTreeHandler.onMenuChange += ChangedMenu;
		
		base.Awake();
	}

	/// <summary>
	/// Unsubscribes from the menu events so they do not keep calling a destroyed handler.
	/// </summary>
	void OnDestroy()
	{
		// Unity's overloaded null check also returns true for components already destroyed, so
		// these guards work whichever object is torn down first.
		if(menuHandler != null)
		{
			menuHandler.onMenuChange -= ChangedMenu;
		}

		if(skillTreeHandler != null)
		{
			skillTreeHandler.onMenuChange -= ChangedMenu;
		}

		// Step 414 may be waiting on the missions menu when this handler goes.
		if(missionsMenu != null)
		{
			missionsMenu.onMenuChange -= ChangedMenu;
		}
	}

	/// <summary>
	/// Callers start this as a coroutine. It shows holder 0 with only slide 0 active and sets the
	/// holder's alpha to 0, then waits one second before dispatching step 100. The holder stays
	/// transparent until the first ChangeSlide fades it in, which is at step 106. If the dialogue
	/// ends at step 104 first, the slides are never seen.
	/// </summary>
	public IEnumerator StartSkillsTutorial () 
	{
		tutorialSelected = 0;
		tutorialHolders[0].SetActive(true);

		// The loop starts at 1 because slide 0 is switched on just below. An empty slide array
		// makes that line throw.
		for(byte i = 1; i < skillTutorialSlides.Length; i++)
		{
			skillTutorialSlides[i].SetActive(false);
		}

		skillTutorialSlides[0].SetActive(true);
		// A duration of 0 sets the holder's alpha to 0 at once instead of tweening.
		TweenAlpha.Begin(tutorialHolders[0], 0, 0);

		tutorialStep = 100;

		// The one-second delay comes before the first step coroutine starts.
		yield return new WaitForSeconds(1);

		ProcessTutorialStep();
	}

	/// <summary>
	/// Works like StartSkillsTutorial, using holder 1, the buff slides and step 200. The holder
	/// first becomes visible at step 205's ChangeSlide, and stays transparent if the dialogue ends
	/// at step 203.
	/// </summary>
	public IEnumerator StartBuffsTutorial () 
	{
		tutorialSelected = 1;
		tutorialHolders[1].SetActive(true);
		
		for(byte i = 1; i < buffTutorialSlides.Length; i++)
		{
			buffTutorialSlides[i].SetActive(false);
		}
		
		buffTutorialSlides[0].SetActive(true);
		TweenAlpha.Begin(tutorialHolders[1], 0, 0);
		
		tutorialStep = 200;
		
		yield return new WaitForSeconds(1);
		
		ProcessTutorialStep();
	}

	/// <summary>
	/// Works like StartSkillsTutorial, using holder 2, the shop slides and step 300. The holder
	/// first fades in at step 304, and never fades in if the dialogue ends at step 303.
	/// </summary>
	public IEnumerator StartShopTutorial () 
	{
		tutorialSelected = 2;
		tutorialHolders[2].SetActive(true);
		
		for(byte i = 1; i < shopTutorialSlides.Length; i++)
		{
			shopTutorialSlides[i].SetActive(false);
		}
		
		shopTutorialSlides[0].SetActive(true);
		TweenAlpha.Begin(tutorialHolders[2], 0, 0);
		
		tutorialStep = 300;
		
		yield return new WaitForSeconds(1);
		
		ProcessTutorialStep();
	}

	/// <summary>
	/// Works like StartSkillsTutorial, using holder 3, the mission slides and step 400. The holder
	/// first fades in at step 405, and never fades in if the dialogue ends at step 406.
	/// </summary>
	public IEnumerator StartMissionTutorial () 
	{
		tutorialSelected = 3;
		tutorialHolders[3].SetActive(true);
		
		for(byte i = 1; i < missionTutorialSlides.Length; i++)
		{
			missionTutorialSlides[i].SetActive(false);
		}
		
		missionTutorialSlides[0].SetActive(true);
		TweenAlpha.Begin(tutorialHolders[3], 0, 0);
		
		tutorialStep = 400;
		
		yield return new WaitForSeconds(1);
		
		ProcessTutorialStep();
	}

	/// <summary>
	/// Handles steps that offer a single option. Each listed step moves to the next number and
	/// starts OpenFinnChat with the same string that step passed to OpenFinnThinking. For example,
	/// step 107 offered string 118, so OK at 107 echoes 118 and moves to 108. The reply runs
	/// alongside the next step, which closes it after timerForFinnChatToBeOpen.
	/// </summary>
	protected override void OkButton()
	{
		base.OkButton();

		// Steps 112 and 114 have no case because they move on after a skill-point drop or a menu
		// change, not after OK.
		switch(tutorialStep)
		{
		case 107:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[118]));
			break;
		case 108:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[120]));
			break;
		case 109:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[122]));
			break;
		case 110:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[124]));
			break;
		case 111:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[126]));
			break;
		case 113:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[129]));
			break;
		case 115:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[132]));
			break;
		case 116:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[134]));
			break;

		// The buffs OK chain runs 206 to 211 and ends at step 212.
		case 206:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[214]));
			break;
		case 207:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[216]));
			break;
		case 208:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[218]));
			break;
		case 209:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[220]));
			break;
		case 210:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[222]));
			break;
		case 211:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[224]));
			break;

		// The shop OK chain runs 305 to 315 and ends at step 316.
		case 305:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[309]));
			break;
		case 306:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[312]));
			break;
		case 307:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[314]));
			break;
		case 308:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[316]));
			break;
		case 309:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[318]));
			break;
		case 310:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[320]));
			break;
		case 311:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[322]));
			break;
		case 312:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[324]));
			break;
		case 313:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[326]));
			break;
		case 314:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[328]));
			break;
		case 315:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[330]));
			break;

		// Step 400 offers one option, unlike 100, 200 and 300, so it advances here rather than
		// through ConfirmButton or DenyButton.
		case 400:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[401]));
			break;
			
		// The mission OK chain runs 407 to 413, pauses at the menu wait in step 414, then
		// continues from 415 to 417 and ends at 418.
		case 407:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[415]));
			break;
		case 408:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[417]));
			break;
		case 409:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[419]));
			break;
		case 410:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[421]));
			break;
		case 411:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[423]));
			break;
		case 412:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[425]));
			break;
		case 413:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[427]));
			break;
		case 415:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[430]));
			break;
		case 416:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[432]));
			break;
		case 417:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[434]));
			break;
		}

		// This runs for any step. A step without a case keeps its number, so the call starts that
		// step's coroutine again.
		ProcessTutorialStep();
	}
		
	/// <summary>
	/// Handles two-option steps and takes the first string passed to OpenFinnThinking, while
	/// DenyButton takes the second. For example, step 100 offered (102, 101), so Confirm echoes 102
	/// and jumps to 105.
	/// </summary>
	protected override void ConfirmButton()
	{
		base.ConfirmButton();
		
		switch(tutorialStep)
		{
		// In the skills tutorial, 100 goes to 105 and 101 goes to 102. Confirm at 102, 103 or 105
		// reaches 106, where the slides begin.
		case 100:
			
			tutorialStep = 105;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[102]));
			break;
		case 101:
			
			tutorialStep = 102;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[104]));
			break;
		case 102:
			
			tutorialStep = 106;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[110]));
			break;
		case 103:
			
			tutorialStep = 106;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[107]));
			break;
		case 105:
			
			tutorialStep = 106;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[114]));
			break;

		// In the buffs tutorial, 200 goes to 204. Confirm at 201, 202 or 204 reaches 205, where
		// the slides begin.
		case 200:
			
			tutorialStep = 204;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[201]));
			break;
		case 201:
			
			tutorialStep = 205;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[204]));
			break;
		case 202:
			
			tutorialStep = 205;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[208]));
			break;
		case 204:
			
			tutorialStep = 205;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[211]));
			break;

		// In the shop tutorial, 300 goes to 302, and Confirm at either 301 or 302 reaches 304.
		// Those two steps offer the same pair of options, so their cases match.
		case 300:
			
			tutorialStep = 302;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[302]));
			break;
		case 301:
			
			tutorialStep = 304;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[305]));
			break;
		case 302:
			
			tutorialStep = 304;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[305]));
			break;

		// In the missions tutorial, 401 goes to 403. Confirm at 402, 403 or 404 reaches 405, where
		// the slides begin.
		case 401:
			
			tutorialStep = 403;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[404]));
			break;
		case 402:
			
			tutorialStep = 405;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[407]));
			break;
		case 403:
			
			tutorialStep = 405;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[410]));
			break;
		case 404:
			
			tutorialStep = 405;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[407]));
			break;
		}
		
		ProcessTutorialStep();
	}
	
	/// <summary>
	/// Takes the second option of two-option steps. Deny paths lead toward the early endings 104,
	/// 203, 303 and 406, which close a tutorial without showing its slides. For example, in the
	/// skills tutorial Deny at 100, then at 101, then at 103 moves through 101 and 103 and ends at
	/// 104.
	/// </summary>
	protected override void DenyButton()
	{
		base.DenyButton();

		switch(tutorialStep)
		{
		case 100:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[101]));
			break;
		case 101:
			
			tutorialStep = 103;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[105]));
			break;
		case 102:
			
			tutorialStep = 104;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[111]));
			break;
		case 103:
			
			tutorialStep = 104;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[108]));
			break;
		case 105:
			
			tutorialStep = 104;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[115]));
			break;

		// In the buffs tutorial, Deny at 201 or 204 returns to 202, and Deny at 202 ends at 203.
		// Both 201 and 204 echo string 205, because they offer it as the same second option.
		case 200:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[202]));
			break;
		case 201:
			
			tutorialStep = 202;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[205]));
			break;
		case 202:
			
			tutorialStep = 203;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[207]));
			break;
		case 204:
			
			tutorialStep = 202;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[205]));
			break;

		// In the shop tutorial, Deny at 301 or 302 ends at 303, and both echo string 304.
		case 300:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[301]));
			break;
		case 301:
			
			tutorialStep = 303;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[304]));
			break;
		case 302:
			
			tutorialStep = 303;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[304]));
			break;

		// In the missions tutorial, Deny at 403 moves to 404, which asks again. Deny at 402 or 404
		// ends at 406.
		case 401:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[403]));
			break;
		case 402:
			
			tutorialStep = 406;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[406]));
			break;
		case 403:
			
			tutorialStep++;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[409]));
			break;
		case 404:
			
			tutorialStep = 406;
			StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[406]));
			break;
		}

		ProcessTutorialStep();
	}

	/// <summary>
	/// After the base call, this starts the coroutine whose number matches tutorialStep, and a
	/// number without a case starts nothing. Coroutines from earlier steps are not stopped here.
	/// </summary>
	protected override void ProcessTutorialStep()
	{
		base.ProcessTutorialStep();

		switch(tutorialStep)
		{
		case 100:
			
			StartCoroutine(RunTutorialStep100());
			break;
		case 101:
			
			StartCoroutine(RunTutorialStep101());
			break;
		case 102:
			
			StartCoroutine(RunTutorialStep102());
			break;
		case 103:
			
			StartCoroutine(RunTutorialStep103());
			break;
		case 104:
			
			StartCoroutine(RunTutorialStep104());
			break;
		case 105:
			
			StartCoroutine(RunTutorialStep105());
			break;
		case 106:
			
			StartCoroutine(RunTutorialStep106());
			break;
		case 107:
			
			StartCoroutine(RunTutorialStep107());
			break;
		case 108:
			
			StartCoroutine(RunTutorialStep108());
			break;
		case 109:
			
			StartCoroutine(RunTutorialStep109());
			break;
		case 110:
			
			StartCoroutine(RunTutorialStep110());
			break;
		case 111:
			
			StartCoroutine(RunTutorialStep111());
			break;
		case 112:
			
			StartCoroutine(RunTutorialStep112());
			break;
		case 113:
			
			StartCoroutine(RunTutorialStep113());
			break;
		case 114:
			
			StartCoroutine(RunTutorialStep114());
			break;
		case 115:
			
			StartCoroutine(RunTutorialStep115());
			break;
		case 116:
			
			StartCoroutine(RunTutorialStep116());
			break;
		case 117:
			
			StartCoroutine(RunTutorialStep117());
			break;
			
		case 200:
			
			StartCoroutine(RunTutorialStep200());
			break;
		case 201:
			
			StartCoroutine(RunTutorialStep201());
			break;
		case 202:
			
			StartCoroutine(RunTutorialStep202());
			break;
		case 203:
			
			StartCoroutine(RunTutorialStep203());
			break;
		case 204:
			
			StartCoroutine(RunTutorialStep204());
			break;
		case 205:
			
			StartCoroutine(RunTutorialStep205());
			break;
		case 206:
			
			StartCoroutine(RunTutorialStep206());
			break;
		case 207:
			
			StartCoroutine(RunTutorialStep207());
			break;
		case 208:
			
			StartCoroutine(RunTutorialStep208());
			break;
		case 209:
			
			StartCoroutine(RunTutorialStep209());
			break;
		case 210:
			
			StartCoroutine(RunTutorialStep210());
			break;
		case 211:
			
			StartCoroutine(RunTutorialStep211());
			break;
		case 212:
			
			StartCoroutine(RunTutorialStep212());
			break;

		case 300:
			
			StartCoroutine(RunTutorialStep300());
			break;
		case 301:
			
			StartCoroutine(RunTutorialStep301());
			break;
		case 302:
			
			StartCoroutine(RunTutorialStep302());
			break;
		case 303:
			
			StartCoroutine(RunTutorialStep303());
			break;
		case 304:
			
			StartCoroutine(RunTutorialStep304());
			break;
		case 305:
			
			StartCoroutine(RunTutorialStep305());
			break;
		case 306:
			
			StartCoroutine(RunTutorialStep306());
			break;
		case 307:
			
			StartCoroutine(RunTutorialStep307());
			break;
		case 308:
			
			StartCoroutine(RunTutorialStep308());
			break;
		case 309:
			
			StartCoroutine(RunTutorialStep309());
			break;
		case 310:
			
			StartCoroutine(RunTutorialStep310());
			break;
		case 311:
			
			StartCoroutine(RunTutorialStep311());
			break;
		case 312:
			
			StartCoroutine(RunTutorialStep312());
			break;
		case 313:
			
			StartCoroutine(RunTutorialStep313());
			break;
		case 314:
			
			StartCoroutine(RunTutorialStep314());
			break;
		case 315:
			
			StartCoroutine(RunTutorialStep315());
			break;
		case 316:
			
			StartCoroutine(RunTutorialStep316());
			break;

		case 400:
			
			StartCoroutine(RunTutorialStep400());
			break;
		case 401:
			
			StartCoroutine(RunTutorialStep401());
			break;
		case 402:
			
			StartCoroutine(RunTutorialStep402());
			break;
		case 403:
			
			StartCoroutine(RunTutorialStep403());
			break;
		case 404:
			
			StartCoroutine(RunTutorialStep404());
			break;
		case 405:
			
			StartCoroutine(RunTutorialStep405());
			break;
		case 406:
			
			StartCoroutine(RunTutorialStep406());
			break;
		case 407:
			
			StartCoroutine(RunTutorialStep407());
			break;
		case 408:
			
			StartCoroutine(RunTutorialStep408());
			break;
		case 409:
			
			StartCoroutine(RunTutorialStep409());
			break;
		case 410:
			
			StartCoroutine(RunTutorialStep410());
			break;
		case 411:
			
			StartCoroutine(RunTutorialStep411());
			break;
		case 412:
			
			StartCoroutine(RunTutorialStep412());
			break;
		case 413:
			
			StartCoroutine(RunTutorialStep413());
			break;
		case 414:
			
			StartCoroutine(RunTutorialStep414());
			break;
		case 415:
			
			StartCoroutine(RunTutorialStep415());
			break;
		case 416:
			
			StartCoroutine(RunTutorialStep416());
			break;
		case 417:
			
			StartCoroutine(RunTutorialStep417());
			break;
		case 418:
			
			StartCoroutine(RunTutorialStep418());
			break;
		}
	}
	
	/// <summary>
	/// Opens the skills dialogue with string 100, waits timerForFinnChoicesPopup, then offers (102,
	/// 101) for ConfirmButton and DenyButton to handle.
	/// </summary>
	IEnumerator RunTutorialStep100()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[100]));

		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[102], LanguageDictionary.tutorialStrings[101]));
	}

	/// <summary>
	/// Most question steps follow this pattern. CloseJakeChat runs first, then the
	/// timerForFinnChatToBeOpen wait keeps the reply started by the button handler on screen.
	/// CloseFinnChat then clears it before the next line and options appear.
	/// </summary>
	IEnumerator RunTutorialStep101()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[103]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[104], LanguageDictionary.tutorialStrings[105]));
	}
	
	/// <summary>
	/// Offers (110, 111). Confirm goes to 106 and the slides, while Deny goes to the early ending
	/// 104.
	/// </summary>
	IEnumerator RunTutorialStep102()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[109]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[110], LanguageDictionary.tutorialStrings[111]));
	}
	
	/// <summary>
	/// Offers (107, 108), which lead to 106 and 104 in the same way as step 102.
	/// </summary>
	IEnumerator RunTutorialStep103()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[106]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[107], LanguageDictionary.tutorialStrings[108]));
	}
	
	/// <summary>
	/// This is the early ending of the skills tutorial. UnsummonJake and UnsummonFinn are started
	/// without waiting, so isTutorialRunning, the slide reset and the saved flag take effect at
	/// once while both characters leave.
	/// </summary>
	IEnumerator RunTutorialStep104()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[112]));
		
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		
		StartCoroutine(UnsummonJake());
		StartCoroutine(UnsummonFinn());
		
		isTutorialRunning = false;
		
		for(byte i = 0; i < skillTutorialSlides.Length; i++)
		{
			skillTutorialSlides[i].SetActive(false);
		}

		GlobalVars.ranSkillsTutorial = true;
		// Stores 1 under the key "rskt", prefixed by PlayerStats.playerSlotString. Step 112 sets
		// the same key and GlobalVars flag.
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rskt", 1);
	}
	
	/// <summary>
	/// Reached by Confirm at 100. It offers (114, 115), leading to 106 or 104.
	/// </summary>
	IEnumerator RunTutorialStep105()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[113]));

		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[114], LanguageDictionary.tutorialStrings[115]));
	}
	
	/// <summary>
	/// Calls UnsummonFinn here rather than CloseFinnChat. It then switches to slide 1, which also
	/// fades the holder in for the first time, and polls each frame until a subscribed menu raises
	/// onMenuChange.
	/// </summary>
	IEnumerator RunTutorialStep106()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(UnsummonFinn());
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[116]));

		// This call is not yielded, so the roughly 0.2-second cross-fade runs alongside the wait.
		StartCoroutine(ChangeSlide(1));

		// The flag is set after ChangeSlide starts, so a menu change raised before this line does
		// not count.
		waitingMenuToChange = true;
		
		while(waitingMenuToChange)
		{
			yield return null;
		}

		NextStep();
	}

	/// <summary>
	/// Returns to slide 0 once the dialogue resumes after the menu change, then offers a single
	/// option for OkButton.
	/// </summary>
	IEnumerator RunTutorialStep107()
	{
		StartCoroutine(ChangeSlide(0));
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[117]));

		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[118]));
	}
	
	/// <summary>
	/// Steps 108 to 111 repeat the single-option pattern, offering strings 120, 122, 124 and 126 in
	/// turn.
	/// </summary>
	IEnumerator RunTutorialStep108()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[119]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[120]));
	}
	
	IEnumerator RunTutorialStep109()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[121]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[122]));
	}

	IEnumerator RunTutorialStep110()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[123]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[124]));
	}

	IEnumerator RunTutorialStep111()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());

		// Sends OnButtonRelease to tree2Button as if it had been pressed. DontRequireReceiver
		// means no error is raised when nothing on that object handles the message.
		tree2Button.SendMessage("OnButtonRelease", SendMessageOptions.DontRequireReceiver);

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[125]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[126]));
	}

	/// <summary>
	/// Reached by OK at 111. This step shows slide 0 and waits 3 seconds, then dismisses both
	/// characters, shows slide 2 and waits for the player to spend skill points before handing off
	/// through NextStep.
	/// </summary>
	IEnumerator RunTutorialStep112()
	{
		yield return StartCoroutine(CloseJakeChat());
		
		StartCoroutine(ChangeSlide(0));

		yield return new WaitForSeconds(3);
		
		yield return StartCoroutine(UnsummonFinn());

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[127]));
		
		yield return new WaitForSeconds(3);
		
		yield return StartCoroutine(UnsummonJake());

		// The skills tutorial is recorded as run from this point, before the skill-point wait, so
		// leaving during that wait still stores it.
		GlobalVars.ranSkillsTutorial = true;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rskt", 1);

		StartCoroutine(ChangeSlide(2));

		// Read once, so the loop can compare the live skill-point count against this starting
		// value.
		float originalSkPoints = PlayerStats.currentCharacter.characterSkillPoints;
		
		// The loop ends once points reach 0 or at least 5 have been spent. Starting with 12
		// points, it holds while points stay above 7, so spending 5 to reach 7 ends it. Starting
		// with 3 points, it holds until 0, and starting with 0 it ends at once.
		while(PlayerStats.currentCharacter.characterSkillPoints > 0 && originalSkPoints < PlayerStats.currentCharacter.characterSkillPoints + 5)
		{
			yield return null;
		}

		NextStep();
	}

	/// <summary>
	/// Resumes on slide 0 after the skill-point wait and offers string 129.
	/// </summary>
	IEnumerator RunTutorialStep113()
	{
		StartCoroutine(ChangeSlide(0));
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[128]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[129]));
	}

	/// <summary>
	/// Shows slide 3 and waits for the next menu change, like step 106, but closes Finn with
	/// UnsummonFinn only after OpenJakeChat.
	/// </summary>
	IEnumerator RunTutorialStep114()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[130]));

		yield return StartCoroutine(UnsummonFinn());

		StartCoroutine(ChangeSlide(3));
		
		waitingMenuToChange = true;
		
		while(waitingMenuToChange)
		{
			yield return null;
		}
		
		NextStep();
	}

	/// <summary>
	/// Resumes on slide 0 after the second menu wait and offers string 131's follow-up option, 132.
	/// </summary>
	IEnumerator RunTutorialStep115()
	{
		StartCoroutine(ChangeSlide(0));
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[131]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[132]));
	}

	IEnumerator RunTutorialStep116()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[133]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[134]));
	}

	/// <summary>
	/// This is the last skills step, reached by OK at 116. UnsummonJake runs first, then
	/// OpenFinnChat shows string 135 on its own for 3 seconds before isTutorialRunning is cleared.
	/// The run flag is not set here because step 112 already set it.
	/// </summary>
	IEnumerator RunTutorialStep117()
	{
		yield return StartCoroutine(UnsummonJake());

		yield return new WaitForSeconds(3);
					
		yield return StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[135]));

		yield return new WaitForSeconds(3);
		
		StartCoroutine(UnsummonFinn());
				
		isTutorialRunning = false;
		
		for(byte i = 0; i < skillTutorialSlides.Length; i++)
		{
			skillTutorialSlides[i].SetActive(false);
		}
	}
	
	/// <summary>
	/// Opens the buffs dialogue with string 200 and offers (201, 202).
	/// </summary>
	IEnumerator RunTutorialStep200()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[200]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[201], LanguageDictionary.tutorialStrings[202]));
	}
	
	/// <summary>
	/// Offers (204, 205). Confirm goes to 205 and the slides, while Deny goes to 202.
	/// </summary>
	IEnumerator RunTutorialStep201()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[203]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[204], LanguageDictionary.tutorialStrings[205]));
	}
	
	/// <summary>
	/// The options are passed as (208, 207), so Confirm echoes 208 and goes to 205, while Deny
	/// echoes 207 and ends at 203.
	/// </summary>
	IEnumerator RunTutorialStep202()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[206]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[208], LanguageDictionary.tutorialStrings[207]));
	}
	
	/// <summary>
	/// This is the early ending of the buffs tutorial. It waits a fixed 3 seconds after string 209,
	/// then clears the run state and stores "rbft" under the slot prefix.
	/// </summary>
	IEnumerator RunTutorialStep203()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[209]));

		yield return new WaitForSeconds(3);
		
		StartCoroutine(UnsummonJake());
		StartCoroutine(UnsummonFinn());
		
		isTutorialRunning = false;
		
		for(byte i = 0; i < buffTutorialSlides.Length; i++)
		{
			buffTutorialSlides[i].SetActive(false);
		}
		
		GlobalVars.ranBuffsTutorial = true;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rbft", 1);
	}
	
	/// <summary>
	/// Offers string 205 as its second option, the same text as step 201, so Deny here also leads
	/// to step 202.
	/// </summary>
	IEnumerator RunTutorialStep204()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[210]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[211], LanguageDictionary.tutorialStrings[205]));
	}
	
	/// <summary>
	/// Waits a fixed 3 seconds rather than timerForFinnChatToBeOpen before UnsummonFinn. It then
	/// fades in slide 1 and waits for a menu change, like step 106.
	/// </summary>
	IEnumerator RunTutorialStep205()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(3);
		yield return StartCoroutine(UnsummonFinn());
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[212]));

		StartCoroutine(ChangeSlide(1));
		
		waitingMenuToChange = true;
		
		while(waitingMenuToChange)
		{
			yield return null;
		}
		
		NextStep();
	}

	/// <summary>
	/// Resumes on slide 0 after the menu change. Steps 206 to 211 then offer strings 214 to 224 one
	/// at a time for OkButton.
	/// </summary>
	IEnumerator RunTutorialStep206()
	{
		StartCoroutine(ChangeSlide(0));

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[213]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[214]));
	}
	
	IEnumerator RunTutorialStep207()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[215]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[216]));
	}
	
	IEnumerator RunTutorialStep208()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[217]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[218]));
	}
	
	IEnumerator RunTutorialStep209()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[219]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[220]));
	}

	IEnumerator RunTutorialStep210()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[221]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[222]));
	}
	
	IEnumerator RunTutorialStep211()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[223]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[224]));
	}
	
	/// <summary>
	/// This is the final buffs step. The next OpenJakeChat line opens before CloseFinnChat, then
	/// OpenFinnChat shows string 226 for 2 seconds before both characters leave. It sets the same
	/// flag and key as step 203.
	/// </summary>
	IEnumerator RunTutorialStep212()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[225]));
		
		yield return StartCoroutine(CloseFinnChat());
		
		yield return new WaitForSeconds(2);
		
		yield return StartCoroutine(OpenFinnChat(LanguageDictionary.tutorialStrings[226]));

		yield return new WaitForSeconds(2);
		
		StartCoroutine(UnsummonJake());
		StartCoroutine(UnsummonFinn());
		
		isTutorialRunning = false;
		
		for(byte i = 0; i < buffTutorialSlides.Length; i++)
		{
			buffTutorialSlides[i].SetActive(false);
		}
		
		GlobalVars.ranBuffsTutorial = true;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rbft", 1);
	}

	/// <summary>
	/// Opens the shop dialogue with string 300 and offers (302, 301).
	/// </summary>
	IEnumerator RunTutorialStep300()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[300]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[302], LanguageDictionary.tutorialStrings[301]));
	}
	
	/// <summary>
	/// Offers (305, 304). Confirm goes to 304 and the slides, while Deny ends at 303.
	/// </summary>
	IEnumerator RunTutorialStep301()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[303]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[305], LanguageDictionary.tutorialStrings[304]));
	}
	
	/// <summary>
	/// Offers the same pair as step 301, so Confirm and Deny here lead to the same steps, 304 and
	/// 303.
	/// </summary>
	IEnumerator RunTutorialStep302()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[306]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[305], LanguageDictionary.tutorialStrings[304]));
	}
	
	/// <summary>
	/// This is the early ending of the shop tutorial. It shows string 310 for 3 seconds, then
	/// clears the run state and stores "rspt" under the slot prefix.
	/// </summary>
	IEnumerator RunTutorialStep303()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[310]));

		yield return new WaitForSeconds(3);
		
		StartCoroutine(UnsummonJake());
		StartCoroutine(UnsummonFinn());
		
		isTutorialRunning = false;
		
		for(byte i = 0; i < shopTutorialSlides.Length; i++)
		{
			shopTutorialSlides[i].SetActive(false);
		}
		
		GlobalVars.ranShopTutorial = true;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rspt", 1);
	}
	
	/// <summary>
	/// Same shape as step 205: a 3-second pause, UnsummonFinn, slide 1, then a wait for a menu
	/// change.
	/// </summary>
	IEnumerator RunTutorialStep304()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(3);
		yield return StartCoroutine(UnsummonFinn());
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[307]));
		
		StartCoroutine(ChangeSlide(1));
		
		waitingMenuToChange = true;
		
		while(waitingMenuToChange)
		{
			yield return null;
		}
		
		NextStep();
	}
	
	/// <summary>
	/// Resumes on slide 0 after the menu change. Steps 305 to 315 then offer strings 309 to 330 one
	/// at a time for OkButton.
	/// </summary>
	IEnumerator RunTutorialStep305()
	{
		StartCoroutine(ChangeSlide(0));
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[308]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[309]));
	}
	
	IEnumerator RunTutorialStep306()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[311]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[312]));
	}
	
	IEnumerator RunTutorialStep307()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[313]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[314]));
	}
	
	IEnumerator RunTutorialStep308()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[315]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[316]));
	}

	IEnumerator RunTutorialStep309()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[317]));
		
		// Unlike step 111, this message goes out after the OpenJakeChat line is on screen. Steps
		// 310 and 312 do the same with shop3Button and shop4Button.
		shop2Button.SendMessage("OnButtonRelease", SendMessageOptions.DontRequireReceiver);

		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[318]));
	}

	IEnumerator RunTutorialStep310()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[319]));

		shop3Button.SendMessage("OnButtonRelease", SendMessageOptions.DontRequireReceiver);
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[320]));
	}

	IEnumerator RunTutorialStep311()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[321]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[322]));
	}

	IEnumerator RunTutorialStep312()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[323]));

		shop4Button.SendMessage("OnButtonRelease", SendMessageOptions.DontRequireReceiver);

		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[324]));
	}

	IEnumerator RunTutorialStep313()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[325]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[326]));
	}

	IEnumerator RunTutorialStep314()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[327]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[328]));
	}

	IEnumerator RunTutorialStep315()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[329]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[330]));
	}

	/// <summary>
	/// This is the final shop step, reached by OK at 315. It shows string 331 while UnsummonFinn
	/// runs, waits 3 seconds, then dismisses Jake and stores the shop flag.
	/// </summary>
	IEnumerator RunTutorialStep316()
	{
		yield return StartCoroutine(CloseJakeChat());

		yield return new WaitForSeconds(3);
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[331]));

		yield return StartCoroutine(UnsummonFinn());

		yield return new WaitForSeconds(3);
		
		yield return StartCoroutine(UnsummonJake());

		isTutorialRunning = false;
		
		for(byte i = 0; i < shopTutorialSlides.Length; i++)
		{
			shopTutorialSlides[i].SetActive(false);
		}
		
		GlobalVars.ranShopTutorial = true;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rspt", 1);
	}

	/// <summary>
	/// Opens the missions dialogue with a single option, string 401, so the next move comes from
	/// OkButton.
	/// </summary>
	IEnumerator RunTutorialStep400()
	{
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[400]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[401]));
	}
	
	/// <summary>
	/// Offers (404, 403). Confirm goes to 403, while Deny goes to 402.
	/// </summary>
	IEnumerator RunTutorialStep401()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[402]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[404], LanguageDictionary.tutorialStrings[403]));
	}
	
	/// <summary>
	/// Offers (407, 406), the same pair as step 404. Confirm goes to 405 and the slides, while Deny
	/// ends at 406.
	/// </summary>
	IEnumerator RunTutorialStep402()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[405]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[407], LanguageDictionary.tutorialStrings[406]));
	}
	
	/// <summary>
	/// Offers (410, 409). Confirm goes to 405, while Deny goes to 404, which asks once more.
	/// </summary>
	IEnumerator RunTutorialStep403()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[408]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[410], LanguageDictionary.tutorialStrings[409]));
	}
	
	IEnumerator RunTutorialStep404()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[411]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[407], LanguageDictionary.tutorialStrings[406]));
	}
		
	/// <summary>
	/// Fades in slide 1 and waits for a menu change, then moves on directly instead of calling
	/// NextStep.
	/// </summary>
	IEnumerator RunTutorialStep405()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(3);
		yield return StartCoroutine(UnsummonFinn());
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[412]));
		
		StartCoroutine(ChangeSlide(1));
		
		waitingMenuToChange = true;
		
		while(waitingMenuToChange)
		{
			yield return null;
		}
		
		// Adding 2 skips step 406, the early ending, so the missions tutorial continues at 407.
		// For example, 405 plus 2 gives 407, which ProcessTutorialStep then starts.
		tutorialStep += 2;
		
		ProcessTutorialStep();
	}
	
	/// <summary>
	/// This is the early ending of the missions tutorial. It shows string 413 for 3 seconds, then
	/// clears the run state and stores "rmst" under the slot prefix.
	/// </summary>
	IEnumerator RunTutorialStep406()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[413]));

		yield return new WaitForSeconds(3);
		
		StartCoroutine(UnsummonJake());
		StartCoroutine(UnsummonFinn());
		
		isTutorialRunning = false;
		
		for(byte i = 0; i < missionTutorialSlides.Length; i++)
		{
			missionTutorialSlides[i].SetActive(false);
		}
		
		GlobalVars.ranMissionsTutorial = true;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rmst", 1);
	}

	/// <summary>
	/// Resumes on slide 0 after the menu change. Steps 407 to 413 then offer strings 415 to 427 one
	/// at a time for OkButton.
	/// </summary>
	IEnumerator RunTutorialStep407()
	{
		StartCoroutine(ChangeSlide(0));
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[414]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[415]));
	}
	
	IEnumerator RunTutorialStep408()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[416]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[417]));
	}
	
	IEnumerator RunTutorialStep409()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[418]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[419]));
	}
	
	IEnumerator RunTutorialStep410()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[420]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[421]));
	}
	
	IEnumerator RunTutorialStep411()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[422]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[423]));
	}

	IEnumerator RunTutorialStep412()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[424]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[425]));
	}

	IEnumerator RunTutorialStep413()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[426]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[427]));
	}

	/// <summary>
	/// Reached by OK at 413. It shows slide 2 and waits for a menu change. The menuHandler and
	/// skillTreeHandler events can release this wait too, as well as missionsMenu.
	/// </summary>
	IEnumerator RunTutorialStep414()
	{
		yield return StartCoroutine(CloseJakeChat());

		yield return new WaitForSeconds(3);
				
		yield return StartCoroutine(UnsummonFinn());

		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[428]));

		StartCoroutine(ChangeSlide(2));
		
		// Subscribed only for this wait, so mission-menu changes can release this step but no
		// other.
		missionsMenu.onMenuChange += ChangedMenu;
		
		waitingMenuToChange = true;
		
		while(waitingMenuToChange)
		{
			yield return null;
		}
		
		// Unsubscribing once the wait ends stops later mission-menu changes from reaching
		// ChangedMenu. OnDestroy covers the case where the object is destroyed during the wait.
		missionsMenu.onMenuChange -= ChangedMenu;
		
		NextStep();
	}

	/// <summary>
	/// Resumes on slide 0 after the mission-menu wait. Steps 415 to 417 then offer strings 430 to
	/// 434 for OkButton.
	/// </summary>
	IEnumerator RunTutorialStep415()
	{
		StartCoroutine(ChangeSlide(0));
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[429]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[430]));
	}

	IEnumerator RunTutorialStep416()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[431]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[432]));
	}

	IEnumerator RunTutorialStep417()
	{
		yield return StartCoroutine(CloseJakeChat());
		yield return new WaitForSeconds(timerForFinnChatToBeOpen);
		yield return StartCoroutine(CloseFinnChat());
		
		yield return StartCoroutine(OpenJakeChat(LanguageDictionary.tutorialStrings[433]));
		
		yield return new WaitForSeconds(timerForFinnChoicesPopup);
		
		yield return StartCoroutine(OpenFinnThinking(LanguageDictionary.tutorialStrings[434]));
	}

	/// <summary>
	/// Reached by OK at 417. The OpenFinnChat reply to that OK stays up during the 3-second wait,
	/// then UnsummonFinn runs and the missions flag is stored.
	/// </summary>
	IEnumerator RunTutorialStep418()
	{
		StartCoroutine(UnsummonJake());

		yield return new WaitForSeconds(3);
		
		StartCoroutine(UnsummonFinn());

		isTutorialRunning = false;
		
		for(byte i = 0; i < missionTutorialSlides.Length; i++)
		{
			missionTutorialSlides[i].SetActive(false);
		}
		
		GlobalVars.ranMissionsTutorial = true;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rmst", 1);
	}

	/// <summary>
	/// Handles all three onMenuChange events. It only clears the flag, so a change that arrives
	/// while no step is waiting has no effect.
	/// </summary>
	void ChangedMenu()
	{
		if(waitingMenuToChange)
		{
			waitingMenuToChange = false;
		}
	}

	/// <summary>
	/// Cross-fades the selected holder: alpha tweens to 0 over 0.1 seconds, the slides swap, then
	/// alpha tweens back to 1 over 0.1 seconds. For example, from slide 0, ChangeSlide(1) hides
	/// index 0, shows index 1 and sets oldSlide to 1, and a later ChangeSlide(0) reverses that.
	/// </summary>
	IEnumerator ChangeSlide(int newSlide)
	{
		if(tutorialSelected == -1)
		{
			yield break;
		}

		TweenAlpha.Begin(tutorialHolders[tutorialSelected], 0.1f, 0);
		
		// The wait matches the fade-out time, so the swap happens while the holder is transparent.
		yield return new WaitForSeconds(0.1f);
		
		// The values 0 to 3 select the slide array. Any other value matches no case, so only the
		// fades run.
		switch(tutorialSelected)
		{
		case 0:
			// Both oldSlide and newSlide must be valid indices in the chosen array. oldSlide is
			// the index left by the previous call.
			skillTutorialSlides[oldSlide].SetActive(false);
			skillTutorialSlides[newSlide].SetActive(true);
			break;
		case 1:
			buffTutorialSlides[oldSlide].SetActive(false);
			buffTutorialSlides[newSlide].SetActive(true);
			break;
		case 2:
			shopTutorialSlides[oldSlide].SetActive(false);
			shopTutorialSlides[newSlide].SetActive(true);
			break;
		case 3:
			missionTutorialSlides[oldSlide].SetActive(false);
			missionTutorialSlides[newSlide].SetActive(true);
			break;
		}
		
		TweenAlpha.Begin(tutorialHolders[tutorialSelected], 0.1f, 1);
		
		// Stored after the swap, so the next call hides this slide.
		oldSlide = newSlide;
	}
}
