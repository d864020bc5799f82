/*
 * Base class for a two-character tutorial dialog. Coroutines show and hide each character through
 * its tweener, and show and hide its chat and thinking bubbles by tweening holder scale between
 * zero and one. Boolean flags guard each piece so that repeated calls do nothing. Each open
 * coroutine first summons the character and closes any bubble still showing before setting text,
 * so callers should yield on it to keep that order. Subclasses override ProcessTutorialStep and
 * the button hooks, and NextStep advances tutorialStep before reprocessing.
 */
using System.Collections;
using UnityEngine;

public class TutorialHandler : MonoBehaviour
{
	public GenericHudTweener jakeTweener;
	public GenericHudTweener finnTweener;
	public GameObject jakeChatHolder;
	public GameObject finnChatHolder;
	public GameObject finnThinkingSingleHolder;
	public GameObject finnThinkingPrimaryHolder;
	public GameObject finnThinkingSecondaryHolder;
	public UILabel jakeChatText;
	public UILabel finnChatText;
	public UILabel singleThinkingLabel;
	public UILabel primaryThinkingLabel;
	public UILabel secondaryThinkingLabel;
	public UILabel[] thinkingButtonLabels;
	/// <summary>
	/// Starts at 0. NextStep increments before processing, so the first step it processes is 1.
	/// </summary>
	protected int tutorialStep;
	protected bool isJakeOpen;
	protected bool isFinnOpen;
	private bool isJakeChatOpen;
	private bool isFinnChatOpen;
	private bool isFinnThinkingOpen;
	public GameObject jakeHolder;
	public GameObject finnHolder;
	protected bool isTutorialRunning;
	protected float timerForFinnChatToBeOpen = 2f;
	protected float timerForFinnChoicesPopup = 2f;

	public int TutorialStep
	{
		get
		{
			return tutorialStep;
		}
	}

	public bool IsTutorialRunning
	{
		get
		{
			return isTutorialRunning;
		}
		set
		{
			isTutorialRunning = value;
		}
	}

	protected virtual void Awake()
	{
		// Bubbles start at scale zero, so the open and close coroutines only tween scale. The
		// thinking holders are also deactivated, because OpenFinnThinking chooses which ones to
		// activate.
		jakeChatHolder.transform.localScale = Vector3.zero;
		finnChatHolder.transform.localScale = Vector3.zero;
		finnThinkingSingleHolder.transform.localScale = Vector3.zero;
		finnThinkingPrimaryHolder.transform.localScale = Vector3.zero;
		finnThinkingSecondaryHolder.transform.localScale = Vector3.zero;
		jakeChatHolder.SetActive(true);
		finnChatHolder.SetActive(true);
		finnThinkingSingleHolder.SetActive(false);
		finnThinkingPrimaryHolder.SetActive(false);
		finnThinkingSecondaryHolder.SetActive(false);
		// Each idle tween draws its own random duration so the pieces drift out of phase. PingPong
		// bobs each holder 10 units down and back without end.
		float duration = Random.Range(2f, 4f);
		TweenPosition tweenPosition = TweenPosition.Begin(jakeHolder, duration, jakeHolder.transform.localPosition + new Vector3(0f, -10f, 0f));
		tweenPosition.style = UITweener.Style.PingPong;
		tweenPosition.method = UITweener.Method.EaseInOut;
		duration = Random.Range(2f, 4f);
		tweenPosition = TweenPosition.Begin(finnHolder, duration, finnHolder.transform.localPosition + new Vector3(0f, -10f, 0f));
		tweenPosition.style = UITweener.Style.PingPong;
		tweenPosition.method = UITweener.Method.EaseInOut;
		duration = Random.Range(2.5f, 4f);
		// The pulse runs on each bubble's parent, so it composes with the open and close scale
		// tweens on the bubble itself instead of overriding them.
		TweenScale tweenScale = TweenScale.Begin(jakeChatHolder.transform.parent.gameObject, duration, new Vector3(1.03f, 1.03f, 1.03f));
		tweenScale.style = UITweener.Style.PingPong;
		tweenScale.method = UITweener.Method.EaseInOut;
		duration = Random.Range(2.5f, 4f);
		tweenScale = TweenScale.Begin(finnChatHolder.transform.parent.gameObject, duration, new Vector3(1.03f, 1.03f, 1.03f));
		tweenScale.style = UITweener.Style.PingPong;
		tweenScale.method = UITweener.Method.EaseInOut;
		duration = Random.Range(2.5f, 4f);
		tweenScale = TweenScale.Begin(finnThinkingSingleHolder.transform.parent.gameObject, duration, new Vector3(1.03f, 1.03f, 1.03f));
		tweenScale.style = UITweener.Style.PingPong;
		tweenScale.method = UITweener.Method.EaseInOut;
		duration = Random.Range(2.5f, 4f);
		tweenScale = TweenScale.Begin(finnThinkingPrimaryHolder.transform.parent.gameObject, duration, new Vector3(1.03f, 1.03f, 1.03f));
		tweenScale.style = UITweener.Style.PingPong;
		tweenScale.method = UITweener.Method.EaseInOut;
		duration = Random.Range(2.5f, 4f);
		tweenScale = TweenScale.Begin(finnThinkingSecondaryHolder.transform.parent.gameObject, duration, new Vector3(1.03f, 1.03f, 1.03f));
		tweenScale.style = UITweener.Style.PingPong;
		tweenScale.method = UITweener.Method.EaseInOut;
		// Every thinking button label gets the same tutorialStrings entry.
		for (byte i = 0; i < thinkingButtonLabels.Length; i++)
		{
			thinkingButtonLabels[i].text = LanguageDictionary.tutorialStrings[10000];
		}
	}

	/// <summary>
	/// Empty hooks for subclasses to fill with button responses.
	/// </summary>
	protected virtual void OkButton()
	{
	}

	protected virtual void ConfirmButton()
	{
	}

	protected virtual void DenyButton()
	{
	}

	protected virtual void ProcessTutorialStep()
	{
		// Overrides that skip the base call leave isTutorialRunning unchanged.
		isTutorialRunning = true;
	}

	public void NextStep()
	{
		tutorialStep++;
		ProcessTutorialStep();
	}

	public IEnumerator SummonJake()
	{
		if (!isJakeOpen)
		{
			// The flag is set before the tween and the 0.2 s wait, so a second call during that
			// wait does nothing.
			isJakeOpen = true;
			jakeTweener.TweenIn();
			yield return new WaitForSeconds(0.2f);
		}
	}

	public IEnumerator UnsummonJake()
	{
		if (isJakeOpen)
		{
			// The chat bubble finishes shrinking before the character tweens out.
			yield return StartCoroutine(CloseJakeChat());
			jakeTweener.TweenOut();
			isJakeOpen = false;
		}
	}

	public IEnumerator OpenJakeChat(string chatText)
	{
		yield return StartCoroutine(SummonJake());
		// The old bubble shrinks before the text changes, so the new text never shows on the
		// shrinking bubble. From a hidden character with chat open, this takes 0.2 + 0.1 = 0.3 s
		// before the new bubble grows.
		yield return StartCoroutine(CloseJakeChat());
		jakeChatText.text = chatText;
		TweenScale.Begin(jakeChatHolder, 0.2f, Vector3.one);
		// The flag is set right after the 0.2 s grow starts, so a close can begin mid-grow.
		isJakeChatOpen = true;
	}

	public IEnumerator CloseJakeChat()
	{
		if (isJakeChatOpen)
		{
			TweenScale.Begin(jakeChatHolder, 0.1f, Vector3.zero);
			isJakeChatOpen = false;
			yield return new WaitForSeconds(0.1f);
		}
	}

	public IEnumerator SummonFinn()
	{
		if (!isFinnOpen)
		{
			isFinnOpen = true;
			finnTweener.TweenIn();
			yield return new WaitForSeconds(0.2f);
		}
	}

	public IEnumerator UnsummonFinn()
	{
		if (isFinnOpen)
		{
			// Chat and thinking each wait 0.1 s only if they are open, so tween-out waits between
			// 0 and 0.2 s.
			yield return StartCoroutine(CloseFinnChat());
			yield return StartCoroutine(CloseFinnThinking());
			finnTweener.TweenOut();
			isFinnOpen = false;
		}
	}

	public IEnumerator OpenFinnChat(string chatText)
	{
		yield return StartCoroutine(SummonFinn());
		yield return StartCoroutine(CloseFinnChat());
		yield return StartCoroutine(CloseFinnThinking());
		finnChatText.text = chatText;
		TweenScale.Begin(finnChatHolder, 0.2f, Vector3.one);
		isFinnChatOpen = true;
	}

	public IEnumerator CloseFinnChat()
	{
		if (isFinnChatOpen)
		{
			TweenScale.Begin(finnChatHolder, 0.1f, Vector3.zero);
			isFinnChatOpen = false;
			yield return new WaitForSeconds(0.1f);
		}
	}

	public IEnumerator OpenFinnThinking(string okBtnText)
	{
		yield return StartCoroutine(SummonFinn());
		yield return StartCoroutine(CloseFinnChat());
		yield return StartCoroutine(CloseFinnThinking());
		singleThinkingLabel.text = okBtnText;
		// Only the single holder is active, so CloseFinnThinking shrinks just that one.
		finnThinkingSingleHolder.SetActive(true);
		finnThinkingPrimaryHolder.SetActive(false);
		finnThinkingSecondaryHolder.SetActive(false);
		TweenScale.Begin(finnThinkingSingleHolder, 0.2f, Vector3.one);
		isFinnThinkingOpen = true;
	}

	public IEnumerator OpenFinnThinking(string confirmBtnText, string denyBtnText)
	{
		yield return StartCoroutine(SummonFinn());
		yield return StartCoroutine(CloseFinnChat());
		yield return StartCoroutine(CloseFinnThinking());
		primaryThinkingLabel.text = confirmBtnText;
		secondaryThinkingLabel.text = denyBtnText;
		finnThinkingSingleHolder.SetActive(false);
		finnThinkingPrimaryHolder.SetActive(true);
		finnThinkingSecondaryHolder.SetActive(true);
		TweenScale.Begin(finnThinkingPrimaryHolder, 0.2f, Vector3.one);
		// The secondary button grows 0.1 s after the primary. isFinnThinkingOpen is set only after
		// that delay, so a close during the gap sees it false.
		yield return new WaitForSeconds(0.1f);
		TweenScale.Begin(finnThinkingSecondaryHolder, 0.2f, Vector3.one);
		isFinnThinkingOpen = true;
	}

	public IEnumerator CloseFinnThinking()
	{
		if (isFinnThinkingOpen)
		{
			// Holders stay active at scale zero after closing, and the next open deactivates the
			// ones it does not use.
			if (finnThinkingSingleHolder.activeSelf)
			{
				TweenScale.Begin(finnThinkingSingleHolder, 0.1f, Vector3.zero);
			}
			if (finnThinkingPrimaryHolder.activeSelf)
			{
				TweenScale.Begin(finnThinkingPrimaryHolder, 0.1f, Vector3.zero);
			}
			if (finnThinkingSecondaryHolder.activeSelf)
			{
				TweenScale.Begin(finnThinkingSecondaryHolder, 0.1f, Vector3.zero);
			}
			isFinnThinkingOpen = false;
			// One 0.1 s wait covers all shrink tweens, which run in parallel.
			yield return new WaitForSeconds(0.1f);
		}
	}
}
