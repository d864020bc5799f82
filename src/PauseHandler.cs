/*
 * Runs the pause menu. It fills its labels from localized pause strings, toggles music, sound
 * effects and fullscreen, and swaps the general and controls panels. It also returns to a menu
 * scene after a confirmation popup. Mute choices live in GlobalVars and are saved to PlayerPrefs,
 * while the fullscreen state is read back from Screen.
 */
using UnityEngine;
using System.Collections;

public class PauseHandler : MonoBehaviour {

	public GenericHudTweener generalContentHud;
	public GenericHudTweener controlsContentHud;

	public UILabel pausedLabel;
	public UILabel controlsLabel;
	public UILabel menuLabel;
	public UILabel resumeLabel;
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

	private bool isControlOpen;

	private void Awake() {
		// The toggle sprites reflect the saved mute flags before the menu is first shown.
		musicToggle.spriteName = GlobalVars.isMusicMuted ? "Sound-Toggle-Off" : "Sound-Toggle-On";
		sfxToggle.spriteName = GlobalVars.isSFXMuted ? "Sound-Toggle-Off" : "Sound-Toggle-On";
	}

	private void OnEnable() {
		// Every time the pause menu is enabled, the general panel tweens in.
		generalContentHud.TweenIn();
	}

	private void Start() {
		pausedLabel.text = LanguageDictionary.pauseStrings[1];
		controlsLabel.text = LanguageDictionary.pauseStrings[5];
		menuLabel.text = LanguageDictionary.pauseStrings[6];
		resumeLabel.text = LanguageDictionary.pauseStrings[7];
		musicLabel.text = LanguageDictionary.pauseStrings[2];
		sfxLabel.text = LanguageDictionary.pauseStrings[3];
		fullscreenLabel.text = LanguageDictionary.pauseStrings[4];
		// pauseStrings 8 labels fullscreen as on and 9 labels it as off, both here and after each
		// toggle.
		fullscreenToggleLabel.text = Screen.fullScreen ? LanguageDictionary.pauseStrings[8] : LanguageDictionary.pauseStrings[9];
		fullscreenToggle.spriteName = Screen.fullScreen ? "Fullscreen-Toggle-On" : "Fullscreen-Toggle-Off";
		controlsBack.text = LanguageDictionary.pauseStrings[11];
		controlsMovement.text = LanguageDictionary.pauseStrings[12];
		controlsAim.text = LanguageDictionary.pauseStrings[13];
		controlsAttack.text = LanguageDictionary.pauseStrings[14];
		controlsSwitch.text = LanguageDictionary.pauseStrings[15];
		controlsAction.text = LanguageDictionary.pauseStrings[16];
		controlsSkill.text = LanguageDictionary.pauseStrings[17];
		controlsPotion.text = LanguageDictionary.pauseStrings[18];
		controlsMap.text = LanguageDictionary.pauseStrings[24];
		controlsRoll.text = LanguageDictionary.pauseStrings[19];
	}

	private void ToggleMusic() {
		GlobalVars.isMusicMuted = !GlobalVars.isMusicMuted;
		PlayerPrefs.SetInt("isMusicMuted", GlobalVars.isMusicMuted ? 1 : 0);
		// Music is silenced by setting the playlist master volume straight to 0, while sound
		// effects fade their bus over 0.5 s.
		MasterAudio.PlaylistMasterVolume = GlobalVars.isMusicMuted ? 0 : 1;
		musicToggle.spriteName = GlobalVars.isMusicMuted ? "Sound-Toggle-Off" : "Sound-Toggle-On";
	}

	private void ToggleSFX() {
		GlobalVars.isSFXMuted = !GlobalVars.isSFXMuted;
		PlayerPrefs.SetInt("isSFXMuted", GlobalVars.isSFXMuted ? 1 : 0);
		MasterAudio.FadeBusToVolume("SFX", GlobalVars.isSFXMuted ? 0 : 1, 0.5f);
		sfxToggle.spriteName = GlobalVars.isSFXMuted ? "Sound-Toggle-Off" : "Sound-Toggle-On";
	}

	private void ToggleFullscreen() {
		Screen.fullScreen = !Screen.fullScreen;
		// Unity applies a fullscreen change at the end of the frame, so the label and sprite are
		// refreshed one frame later.
		StartCoroutine(RunFullScreenChange());
	}

	IEnumerator RunFullScreenChange() {
		yield return null;
		fullscreenToggleLabel.text = Screen.fullScreen ? LanguageDictionary.pauseStrings[8] : LanguageDictionary.pauseStrings[9];
		fullscreenToggle.spriteName = Screen.fullScreen ? "Fullscreen-Toggle-On" : "Fullscreen-Toggle-Off";
	}

	private void ControlsButton() {
		isControlOpen = !isControlOpen;

		// isControlOpen decides which panel tweens in while the other tweens out.
		if(isControlOpen) {
			generalContentHud.TweenOut();
			controlsContentHud.TweenIn();
		} else {
			generalContentHud.TweenIn();
			controlsContentHud.TweenOut();
		}
	}

	private void MenuButton() {
		PopupHandler.Instance.OpenPopup(LanguageDictionary.pauseStrings[22], LanguageDictionary.pauseStrings[23], true);
		// ConfirmMenuButton removes itself from onConfirm when it runs.
		PopupHandler.Instance.onConfirm += ConfirmMenuButton;
	}

	private void ConfirmMenuButton() {
		PopupHandler.Instance.onConfirm -= ConfirmMenuButton;
		// Destroys the player holder, then resets Time.timeScale to 1, since it carries across
		// scene loads.
		Destroy(DungeonGenerator.Instance.PlayerHolder.gameObject);
		Time.timeScale = 1;

		// Any unfinished menu tutorial sends the player to the tutorial menu scene.
		if(!GlobalVars.ranBuffsTutorial || !GlobalVars.ranMissionsTutorial || !GlobalVars.ranShopTutorial || !GlobalVars.ranSkillsTutorial) {
			SceneChanger.Instance.LoadScene("0.2 - Menu Tutorial");
		} else {
			SceneChanger.Instance.LoadScene("0.2 - Menu");
		}
	}
}
