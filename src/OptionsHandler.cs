/*
 * Runs the options screen. Awake and Start set the toggle sprites and translated labels from
 * GlobalVars, Screen and LanguageDictionary, and OnEnable shows the general panel each time the
 * object is enabled. The toggle handlers flip a setting and write it back to PlayerPrefs or
 * Screen. ControlsButton swaps between the general and controls panels. A language change goes
 * through a confirm popup, then reloads the current scene so the new strings are read again.
 */
using UnityEngine;
using System.Collections;

public class OptionsHandler : MonoBehaviour {
	public GenericHudTweener generalContentHud;
	public GenericHudTweener controlsContentHud;
	//***Languages
	public UILabel optionsLabel;
	public UILabel controlsLabel;
	public UILabel slotSelectionLabel;
	public UILabel creditsLabel;
	public UILabel introLabel;
	public UILabel musicLabel;
	public UISprite musicToggle;
	public UILabel sfxLabel;
	public UISprite sfxToggle;
	public UILabel fullscreenLabel;
	public UISprite fullscreenToggle;
	public UILabel fullscreenToggleLabel;
	public UILabel controlsBack;
	public UILabel controlsMovement;
	public UILabel controlsAim;
	public UILabel controlsAttack;
	public UILabel controlsSwitch;
	public UILabel controlsAction;
	public UILabel controlsSkill;
	public UILabel controlsPotion;
	public UILabel controlsMap;
	public UILabel controlsRoll;
	public UISprite[] languageSprites;
	public UISprite[] languageFrames;
	private string selectedLanguage;
	//***************
	private bool isControlOpen;
	// Use this for initialization
	void Awake () {
		musicToggle.spriteName = GlobalVars.isMusicMuted ? "Sound-Toggle-Off" : "Sound-Toggle-On";
		sfxToggle.spriteName = GlobalVars.isSFXMuted ? "Sound-Toggle-Off" : "Sound-Toggle-On";
	}
	void OnEnable () {
		generalContentHud.TweenIn ();
	}
	void Start () {
		optionsLabel.text = LanguageDictionary.pauseStrings [20];
		controlsLabel.text = LanguageDictionary.pauseStrings [5];
		slotSelectionLabel.text = LanguageDictionary.pauseStrings [21];
		creditsLabel.text = LanguageDictionary.pauseStrings [25];
		introLabel.text = LanguageDictionary.pauseStrings [26];
		musicLabel.text = LanguageDictionary.pauseStrings [2];
		sfxLabel.text = LanguageDictionary.pauseStrings [3];
		fullscreenLabel.text = LanguageDictionary.pauseStrings [4];
		// pauseStrings 8 and 9 are the on and off captions, matched with the On/Off sprite on the
		// next line.
		fullscreenToggleLabel.text = Screen.fullScreen ? LanguageDictionary.pauseStrings [8] : LanguageDictionary.pauseStrings [9];
		fullscreenToggle.spriteName = Screen.fullScreen ? "Fullscreen-Toggle-On" : "Fullscreen-Toggle-Off";
		controlsBack.text = LanguageDictionary.pauseStrings [11];
		controlsMovement.text = LanguageDictionary.pauseStrings [12];
		controlsAim.text = LanguageDictionary.pauseStrings [13];
		controlsAttack.text = LanguageDictionary.pauseStrings [14];
		controlsSwitch.text = LanguageDictionary.pauseStrings [15];
		controlsAction.text = LanguageDictionary.pauseStrings [16];
		controlsSkill.text = LanguageDictionary.pauseStrings [17];
		controlsPotion.text = LanguageDictionary.pauseStrings [18];
		controlsMap.text = LanguageDictionary.pauseStrings [24];
		controlsRoll.text = LanguageDictionary.pauseStrings [19];
		// Highlights the active language in white and disables its button's collider so it cannot
		// be picked again. The indices are 0 en, 1 ptbr, 2 es. A code other than these highlights
		// nothing.
		if (LanguageDictionary.selectedLanguage == "en") {
			languageSprites [0].color = Color.white;
			languageFrames [0].color = Color.white;
			languageSprites [0].transform.parent.collider.enabled = false;
		} else if (LanguageDictionary.selectedLanguage == "ptbr") {
			languageSprites [1].color = Color.white;
			languageFrames [1].color = Color.white;
			languageSprites [1].transform.parent.collider.enabled = false;
		} else if (LanguageDictionary.selectedLanguage == "es") {
			languageSprites [2].color = Color.white;
			languageFrames [2].color = Color.white;
			languageSprites [2].transform.parent.collider.enabled = false;
		}
	}
	void ToggleMusic () {
		GlobalVars.isMusicMuted = !GlobalVars.isMusicMuted;
		// Stored as 1 or 0 under the same key name as the GlobalVars field.
		PlayerPrefs.SetInt ("isMusicMuted", GlobalVars.isMusicMuted ? 1 : 0);
		// Muting sets the playlist volume to 0 and unmuting sets it back to full (1), so any
		// earlier level is not kept.
		MasterAudio.PlaylistMasterVolume = GlobalVars.isMusicMuted ? 0 : 1;
		musicToggle.spriteName = GlobalVars.isMusicMuted ? "Sound-Toggle-Off" : "Sound-Toggle-On";
	}

	void ToggleSFX () {
		GlobalVars.isSFXMuted = !GlobalVars.isSFXMuted;
		PlayerPrefs.SetInt ("isSFXMuted", GlobalVars.isSFXMuted ? 1 : 0);
		// Fades the "SFX" bus over half a second rather than cutting the sound at once.
		MasterAudio.FadeBusToVolume ("SFX", GlobalVars.isSFXMuted ? 0 : 1, 0.5f);
		sfxToggle.spriteName = GlobalVars.isSFXMuted ? "Sound-Toggle-Off" : "Sound-Toggle-On";
	}
	void ToggleFullscreen () {
		Screen.fullScreen = !Screen.fullScreen;
		StartCoroutine (RunFullScreenChange ());
	}
	/// <summary>
	/// Waits one frame before reading Screen.fullScreen back, because Unity applies the mode change
	/// on a later frame. Reading it straight away could show the old state.
	/// </summary>
	IEnumerator RunFullScreenChange () {
		yield return null;
		fullscreenToggleLabel.text = Screen.fullScreen ? LanguageDictionary.pauseStrings [8] : LanguageDictionary.pauseStrings [9];
		fullscreenToggle.spriteName = Screen.fullScreen ? "Fullscreen-Toggle-On" : "Fullscreen-Toggle-Off";
	}
	void ControlsButton () {
		isControlOpen = !isControlOpen;
		if (isControlOpen) {
			generalContentHud.TweenOut ();
			controlsContentHud.TweenIn ();
		} else {
			generalContentHud.TweenIn ();
			controlsContentHud.TweenOut ();
		}
	}

	void SlotSelection () {
		SceneChanger.Instance.LoadScene ("0.1 - Slot Selection");
	}
	//*********** Language Buttons
	void SelectLanguageEn () {
		SelectLanguage ("en");
	}
	void SelectLanguageEs () {
		SelectLanguage ("es");
	}
	void SelectLanguagePtbr () {
		SelectLanguage ("ptbr");
	}
	/// <summary>
	/// The chosen code is kept in a field because the confirm callback takes no arguments. Nothing
	/// changes until the popup's confirm fires.
	/// </summary>
	void SelectLanguage (string lang) {
		selectedLanguage = lang;
		PopupHandler.Instance.OpenPopup (LanguageDictionary.genericStrings [200], LanguageDictionary.genericStrings [201], true);
		PopupHandler.Instance.onConfirm += SelectLanguageConfirm;
	}
	void SelectLanguageConfirm () {
		// Loads the new strings, unsubscribes so a later popup confirm does not trigger this
		// again, then reloads the current level so every Start re-reads LanguageDictionary.
		LanguageDictionary.PopulateLanguage (selectedLanguage);
		PopupHandler.Instance.onConfirm -= SelectLanguageConfirm;
		SceneChanger.Instance.LoadScene (Application.loadedLevel);
	}
	// ********************
	void CreditsButton () {
		// SendMessage calls any method named CreditsButton on the parent's components; it does not
		// call this class's own handler.
		transform.parent.SendMessage ("CreditsButton");
	}
	void WatchIntro () {
		SceneChanger.Instance.LoadScene ("0.15 - Cutscene");
	}
}
