/*
 * Announces picked-up power-ups in a window and then sends the icon flying to a slot in a row; the
 * same window also serves as a hover tooltip. OpenPopup must be run as a coroutine. While a pickup
 * is showing, further pickups queue in arrival order, and ClosePopup starts the next one when it
 * is done. Hover requests are ignored during a pickup, and a pickup closes any open hover first.
 * ReceiverTransform and InterfaceDistanceOffset must be set before the first pickup finishes,
 * because the icon's target is computed from them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PowerUpPopupHandler : MonoBehaviour {
	public delegate void OnPowerUpReady(int index);
	public event OnPowerUpReady onPowerUpReady;
	public UILabel popupTitle, popupContent;
	public UISprite popupSprite;
	public GenericHudTweener hudTweener;

	private Transform receiverTransform;
	private float interfaceDistanceOffset;
	private Transform spriteIniParent;

	private bool isPickupPopupOpen = false;
	private bool isMouseOverOpen = false;

	private List<PowerupInformationQueueItem> powerUpQueue;

	public Transform ReceiverTransform {
		set {
			receiverTransform = value;
		}
	}

	public float InterfaceDistanceOffset {
		set {
			interfaceDistanceOffset = value;
		}
	}

    /// <summary>
    /// Counts only waiting pickups; the one currently on screen is not in the list.
    /// </summary>
    public bool IsQueueInUse {
        get {
            if (powerUpQueue.Count > 0)
                return true;
            return false;
        }
    }
	
	void Awake () {
		spriteIniParent = popupSprite.transform.parent;
		powerUpQueue = new List<PowerupInformationQueueItem>();
	}
	
	void Start () {
	}
	
	public void OpenMouseOver (string title, string content, int id) {
		if (isPickupPopupOpen)
			return;
		OpenWindow(title, content, id);
		isMouseOverOpen = true;
	}
	
	public IEnumerator OpenPopup (string title, string content, int id, int index) {
		if (isPickupPopupOpen) {
			// Queued items keep their index, so each one later still lands in its own slot.
			powerUpQueue.Add(new PowerupInformationQueueItem(title, content, id, index));
			yield break;
		}
		isPickupPopupOpen = true;
		//Check if the mouse-over window is open, close if open
		if (isMouseOverOpen) {
			CloseMouseOver();
			// Gives the hover window's 0.5-second tween-out time to finish before the same window
			// tweens in again.
			yield return new WaitForSeconds(0.5f);
		}
		OpenWindow(title, content, id);
		// The pickup stays readable for four seconds, then the window closes while the icon flies
		// off.
		yield return new WaitForSeconds(4f);
		StartCoroutine(CloseWindow());
		StartCoroutine(ClosePopup(index));
	}
	
	private void OpenWindow (string title, string content, int id) {
		popupTitle.text = title;
		popupContent.text = content;
		// Sprite names are the power-up id as text, e.g. id 7 shows sprite "7".
		popupSprite.spriteName = id.ToString();
		hudTweener.TweenIn();
	}
	
	public void CloseMouseOver () {
		if (isMouseOverOpen) {
			StartCoroutine(CloseWindow());
			isMouseOverOpen = false;
		}
	}
	
	private IEnumerator ClosePopup (int index) {
		// Reparenting to the receiver makes the tween target local to it: index 2 with an offset
		// of 40 ends at x = 80.
		popupSprite.transform.parent = receiverTransform;
		TweenPosition.Begin(popupSprite.gameObject, 0.4f, new Vector3(index * interfaceDistanceOffset, 0, 0)).method = UITweener.Method.EaseInOut;
		TweenScale.Begin(popupSprite.gameObject, 0.4f, Vector2.one).method = UITweener.Method.EaseInOut;
		yield return new WaitForSeconds(0.4f);
		// Raised once the 0.4-second flight ends, before the icon is returned.
		if (onPowerUpReady != null)
			onPowerUpReady(index);
		yield return new WaitForSeconds(0.1f);
		// The icon goes back under its original parent at the origin and at unit scale, ready for
		// the next pickup.
		popupSprite.transform.parent = spriteIniParent;
		popupSprite.transform.localPosition = Vector3.zero;
		popupSprite.transform.localScale = Vector3.one;
		isPickupPopupOpen = false;
		if (powerUpQueue.Count > 0) {
			// Arguments are read before RemoveAt drops the head item. The started OpenPopup sets
			// the open flag again before its first wait, so further pickups keep queuing.
			StartCoroutine(OpenPopup(powerUpQueue[0].title, powerUpQueue[0].content, powerUpQueue[0].id, powerUpQueue[0].index));
			powerUpQueue.RemoveAt(0);
		}
	}
	
	private IEnumerator CloseWindow () {
		hudTweener.TweenOut();
		yield return new WaitForSeconds(0.5f);
	}
}

public class PowerupInformationQueueItem {
    public string title;
    public string content;
    public int id;
    public int index;
    
    public PowerupInformationQueueItem (string t, string c, int i, int idx) {
        title = t; content = c; id = i; index = idx;
    }
}
