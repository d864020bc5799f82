/*
 * Animates one intro frame each time it is enabled. Hearts pulse and bob at random speeds, and
 * each optional part gets its tween or coroutine only when it is assigned. The chat bubble starts
 * at zero scale and pops in with localized text after chatWaitTime. Most tweens use PingPong
 * style, so they keep looping.
 */
using UnityEngine;
using System.Collections;

public class FrameHandler : MonoBehaviour {

	public int textNumber;
	public float chatWaitTime = 1;
	public GameObject[] hearts;
	public GameObject chatBubble;
	public UILabel chatText;
	public GameObject finnHolder;
	public GameObject stoneGlowHolder;
	public GameObject backgroundAnim;
	public GameObject gameLogo;
	public GameObject gameLogoSG;

	void Awake() {
		if(gameLogo != null) {
			Instantiate(gameLogoSG);
		}
	}

	void OnEnable() {
		if(chatBubble != null) {
			chatBubble.transform.localScale = Vector3.zero;
		}

		for(byte i = 0; i < hearts.Length; i++) {
			// Random durations and targets, with a 0.9 to 1.1 scale and an integer y offset from
			// -10 to 9, keep the hearts out of step.
			TweenScale tempSc = TweenScale.Begin(hearts[i], Random.Range(2.0f, 4.0f), hearts[i].transform.localScale * Random.Range(0.9f, 1.1f));
			tempSc.style = UITweener.Style.PingPong;
			tempSc.method = UITweener.Method.EaseInOut;
			TweenPosition tempPos = TweenPosition.Begin(hearts[i], Random.Range(1.0f, 3.0f), hearts[i].transform.localPosition + new Vector3(0, Random.Range(-10, 10), 0));
			tempPos.style = UITweener.Style.PingPong;
			tempPos.method = UITweener.Method.EaseInOut;
		}

		if(finnHolder != null) {
			TweenPosition tempPos = TweenPosition.Begin(finnHolder, 3.0f, finnHolder.transform.localPosition + new Vector3(0, -30, 0));
			tempPos.style = UITweener.Style.PingPong;
			tempPos.method = UITweener.Method.EaseInOut;
		}

		if(stoneGlowHolder != null) {
			TweenAlpha tempAlpha = TweenAlpha.Begin(stoneGlowHolder, 2.0f, 1);
			tempAlpha.style = UITweener.Style.PingPong;
		}

		if(backgroundAnim != null) {
			StartCoroutine(RunBackgroundAnim());
		}

		if(chatBubble != null) {
			StartCoroutine(RunFrame());
		}

		if(gameLogo != null) {
			StartCoroutine(RunLogoShow());
		}
	}

	IEnumerator RunFrame() {
		chatText.text = LanguageDictionary.introStrings[textNumber];

		yield return new WaitForSeconds(chatWaitTime);
		TweenScale tempSc = TweenScale.Begin(chatBubble, 0.2f, Vector3.one);
		// A 10-degree tilt played forward and back once gives the pop a wobble, while a slow
		// upward bob loops.
		TweenRotation tempRot = TweenRotation.Begin(chatBubble, 0.1f, chatBubble.transform.localRotation * Quaternion.Euler(0, 0, 10));
		tempRot.style = UITweener.Style.PingPongOnce;
		tempRot.method = UITweener.Method.EaseInOut;
		TweenPosition tempPos = TweenPosition.Begin(chatBubble, 3, chatBubble.transform.localPosition + new Vector3(0, 5, 0));
		tempPos.style = UITweener.Style.PingPong;
		tempPos.method = UITweener.Method.EaseInOut;

		// Once the 0.2 s pop has finished, the bubble pulses 1% larger and back.
		yield return new WaitForSeconds(0.2f);
		tempSc = TweenScale.Begin(chatBubble, 2, chatBubble.transform.localScale * 1.010f);
		tempSc.style = UITweener.Style.PingPong;
		tempSc.method = UITweener.Method.EaseInOut;
	}

	IEnumerator RunBackgroundAnim() {
		while(true) {
			// Flipping the object every 0.1 s makes a two-state flicker for as long as the
			// coroutine runs.
			backgroundAnim.SetActive(!backgroundAnim.activeSelf);
			yield return new WaitForSeconds(0.1f);
		}
	}

	IEnumerator RunLogoShow() {
		// The logo starts invisible at five times its size. After half a second it fades in and
		// shrinks to normal over 0.3 s, with an impact sound.
		TweenAlpha.Begin(gameLogo, 0, 0);
		gameLogo.transform.localScale = Vector3.one * 5;
		yield return new WaitForSeconds(0.5f);
		TweenAlpha.Begin(gameLogo, 0.3f, 1);
		TweenScale.Begin(gameLogo, 0.3f, Vector3.one);
		MasterAudio.PlaySoundAndForget("Logo-Impact", 1);
	}
}
