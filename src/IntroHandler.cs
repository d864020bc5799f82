/*
 * Steps through the intro's frames one at a time with fades on fadeSprite, and loads a menu scene
 * after the last frame or on skip. Awake shows only the first frame and records in PlayerPrefs
 * that the current player slot has seen the intro. changingFrame blocks NextFrame while a
 * transition runs.
 */
using UnityEngine;
using System.Collections;

public class IntroHandler : MonoBehaviour {

	public GameObject fadeSprite;
	public GameObject[] frames;
	public UILabel nextLabel;
	public UILabel skipLabel;
	public GameObject[] logos;

	private int currentFrame;

	private bool changingFrame;

	void Awake() {
		for(byte i = 0; i < frames.Length; i++) {
			if(i == 0) {
				frames[i].SetActive(true);
			} else {
				frames[i].SetActive(false);
			}
		}

		currentFrame = 0;

		TweenAlpha.Begin(fadeSprite, 0, 0);

		PlayerStats.hasSeenIntro = true;
		PlayerPrefs.SetInt (PlayerStats.playerSlotString + "in", 1);

		nextLabel.text = LanguageDictionary.genericStrings[1007];
		skipLabel.text = LanguageDictionary.genericStrings[1006];
	}

	public void SkipIntro() {
		changingFrame = true;

		// Any unfinished menu tutorial sends the player to the tutorial menu scene instead.
		if(!GlobalVars.ranBuffsTutorial || !GlobalVars.ranMissionsTutorial || !GlobalVars.ranShopTutorial || !GlobalVars.ranSkillsTutorial) {
			SceneChanger.Instance.LoadScene("0.2 - Menu Tutorial");
		} else {
			SceneChanger.Instance.LoadScene("0.2 - Menu");
		}
	}

	public void NextFrame() {
		if(changingFrame) {
			return;
		}

		changingFrame = true;

		if(currentFrame == frames.Length-1) {
			SkipIntro();
			return;
		}

		StopAllCoroutines();

		// Each half of the fade takes 0.6 s after frame 2 and 0.1 s after frames 4 and 5. After
		// frame 3 there is no fade, so the cut is instant, and every other frame uses 0.2 s.
		if(currentFrame == 2) {
			StartCoroutine(RunNextFrame(0.6f));
		} else if(currentFrame == 3) {
			StartCoroutine(RunNextFrame(0));
		} else if(currentFrame == 4) {
			StartCoroutine(RunNextFrame(0.1f));
		} else if(currentFrame == 5) {
			StartCoroutine(RunNextFrame(0.1f));
		} else {
			StartCoroutine(RunNextFrame(0.2f));
		}
	}

	IEnumerator RunNextFrame(float waitTime) {
		if(waitTime != 0) {
			TweenAlpha.Begin(fadeSprite, waitTime, 1);
			yield return new WaitForSeconds(waitTime);
		}

		currentFrame++;

		for(byte i = 0; i < frames.Length; i++) {
			if(i == currentFrame) {
				frames[i].SetActive(true);
			} else {
				frames[i].SetActive(false);
			}

			// On the last index, the logo for the selected language is shown: logos[0] for en,
			// logos[2] for es and logos[1] for any other.
			if(i == frames.Length - 1) {
				if(LanguageDictionary.selectedLanguage == "en") {
					logos[0].SetActive(true);
					logos[1].SetActive(false);
					logos[2].SetActive(false);
				} else if(LanguageDictionary.selectedLanguage == "es") {
					logos[0].SetActive(false);
					logos[1].SetActive(false);
					logos[2].SetActive(true);
				} else {
					logos[0].SetActive(false);
					logos[1].SetActive(true);
					logos[2].SetActive(false);
				}
			}
		}

		if(waitTime != 0) {
			TweenAlpha.Begin(fadeSprite, waitTime, 0);
			yield return new WaitForSeconds(waitTime);
		}

		changingFrame = false;
	}
}
