/*
 * Shows one modal message box at a time and reports which button closed it through the onConfirm,
 * onDeny and onOk events. OpenPopup fills the labels, picks the one- or two-button layout and
 * fades in. Each button handler closes the box first and then raises its event. Handlers are not
 * removed on close, except that a deny drops every confirm handler, so callers detach their own.
 */
using UnityEngine;
using System.Collections;

public class PopupHandler : MonoBehaviour {
	public delegate void OnConfirm();
	public delegate void OnDeny();
	public delegate void OnOk();
	
	public event OnConfirm onConfirm;
	public event OnDeny onDeny;
	public event OnOk onOk;
	
	public UILabel popupTitle, popupContent;
	public GameObject singleButtonHolder, dualButtonHolder;
	public UISprite popupBackgroundSprite;
	private GameObject popupBackgroundGO;
	public GenericHudTweener hudTweener;
	
	/// <summary>
	/// Starts true so buttons do nothing before the first popup; set again on close, it makes each
	/// open popup answer at most one button press.
	/// </summary>
	private bool hasFired = true;
	private static PopupHandler instance;
	private GameObject myGameObject;
	
	/// <summary>
	/// Falls back to a scene search when accessed before Awake has run or after the instance is
	/// gone.
	/// </summary>
	public static PopupHandler Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType(typeof(PopupHandler)) as PopupHandler;
			}
			return instance;
		}
	}
	
	/// <summary>
	/// The object starts hidden with a transparent backdrop, so the first OpenPopup fades the
	/// backdrop in from zero.
	/// </summary>
	void Awake () {
		instance = this;
		myGameObject = gameObject;
		popupBackgroundSprite.alpha = 0f;
		popupBackgroundGO = popupBackgroundSprite.gameObject;
		myGameObject.SetActive(false);
	}
	
	void Start () {
	}
	
	public void OpenPopup (string titleText, string contentText, bool isDualButton = false) {
		// A close still waiting to hide the last popup must not hide this one.
		StopAllCoroutines();
		myGameObject.SetActive(true);
		popupTitle.text = titleText;
		popupContent.text = contentText;
		if (isDualButton) {
			singleButtonHolder.SetActive(false);
			dualButtonHolder.SetActive(true);
		} else {
			singleButtonHolder.SetActive(true);
			dualButtonHolder.SetActive(false);
		}
		hudTweener.TweenIn();
		TweenAlpha.Begin(popupBackgroundGO, 0.5f, 1f);
		hasFired = false;
	}
	
	public void ClosePopup () {
		hasFired = true;
		hudTweener.TweenOut();
		TweenAlpha.Begin(popupBackgroundGO, 0.5f, 0f);
		StartCoroutine(RunClosePopup());
	}
	
	private IEnumerator RunClosePopup () {
		// Half a second matches the 0.5-second fades started in ClosePopup, so the object is
		// hidden only after they finish.
		yield return GlobalVars.WaitForRealSeconds(0.5f);
		myGameObject.SetActive(false);
	}
	
	private void ConfirmButton () {
		if (hasFired)
			return;
		// Closed first, so a popup that the answer opens stays open.
		ClosePopup();
		if (onConfirm != null)
			onConfirm();
	}
	
	private void DenyButton () {
		if (hasFired)
			return;
		// A denied question is over: its confirm handler must not run on a later popup's confirm.
		onConfirm = null;
		ClosePopup();
		if (onDeny != null)
			onDeny();
	}
	
	/// <summary>
	/// Single-button answer; like the others it leaves its event subscribed after firing.
	/// </summary>
	private void OkButton () {
		if (hasFired)
			return;
		ClosePopup();
		if (onOk != null)
			onOk();
	}
}
