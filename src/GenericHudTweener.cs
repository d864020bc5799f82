/*
 * Slides groups of HUD elements between their local origin and points 1900 units off each side.
 * Awake parks every element off-screen and deactivates the object. Enabling the object runs
 * TweenIn, which eases each element to Vector3.zero. TweenOut eases them back out and hides the
 * object once tweenTime has passed. Either public method runs Awake first if it has not run yet.
 */
using System.Collections;
using UnityEngine;

public class GenericHudTweener : MonoBehaviour {

    public GameObject[] bottomCenter;
    public GameObject[] leftCenter;
    public GameObject[] rightCenter;
    public GameObject[] topCenter;

    /// <summary>
    /// Cached in Awake; null means Awake has not run yet, which TweenIn and TweenOut check.
    /// </summary>
    private GameObject myGameObject;

    public float tweenTime = 0.5f;

    void Awake() {
        StartPositions();
        myGameObject = gameObject;
        myGameObject.SetActive(false);
    }

    void OnEnable() {
        TweenIn();
    }

    void StartPositions() {
        for (int i = 0; i < bottomCenter.Length;i++) {
            bottomCenter[i].transform.localPosition = new Vector3(0, -1900, 0);
        }

        for (int i = 0; i < leftCenter.Length; i++) {
            leftCenter[i].transform.localPosition = new Vector3(-1900, 0, 0);
        }

        for (int i = 0; i < rightCenter.Length; i++) {
            rightCenter[i].transform.localPosition = new Vector3(1900, 0, 0);
        }

        for (int i = 0; i < topCenter.Length; i++) {
            topCenter[i].transform.localPosition = new Vector3(0, 1900, 0);
        }
    }

    public void TweenOut() {
        // Cancels any pending DisableObject so the hide delay restarts from this call.
        StopAllCoroutines();

        for (int i = 0; i < bottomCenter.Length; i++) {
            TweenPosition.Begin(bottomCenter[i], tweenTime, new Vector3(0, -1900, 0)).method = UITweener.Method.EaseInOut;
        }

        for (int i = 0; i < leftCenter.Length; i++) {
            TweenPosition.Begin(leftCenter[i], tweenTime, new Vector3(-1900, 0, 0)).method = UITweener.Method.EaseInOut;
        }

        for (int i = 0; i < rightCenter.Length; i++) {
            TweenPosition.Begin(rightCenter[i], tweenTime, new Vector3(1900, 0, 0)).method = UITweener.Method.EaseInOut;
        }

        for (int i = 0; i < topCenter.Length; i++) {
            TweenPosition.Begin(topCenter[i], tweenTime, new Vector3(0, 1900, 0)).method = UITweener.Method.EaseInOut;
        }

        if(myGameObject == null) {
            Awake();
        }

        // A coroutine cannot run on an inactive object, so an inactive HUD is switched off at once
        // instead.
        if (myGameObject.activeInHierarchy) {
            StartCoroutine(DisableObject());
        }
        else {
            myGameObject.SetActive(false);
        }
    }

    public void TweenIn() {
        if (myGameObject == null) {
            Awake();
        }

        // Activating runs OnEnable, which re-enters TweenIn; the nested call starts the same
        // tweens the code below then begins again with the same targets.
        if (!myGameObject.activeSelf) {
            myGameObject.SetActive(true);
        }

        // Stops a pending DisableObject from TweenOut, so the HUD is not switched off after coming
        // back in.
        StopAllCoroutines();

        for (int i = 0; i < bottomCenter.Length; i++) {
            TweenPosition.Begin(bottomCenter[i], tweenTime, Vector3.zero).method = UITweener.Method.EaseInOut;
        }

        for (int i = 0; i < leftCenter.Length; i++) {
            TweenPosition.Begin(leftCenter[i], tweenTime, Vector3.zero).method = UITweener.Method.EaseInOut;
        }

        for (int i = 0; i < rightCenter.Length; i++) {
            TweenPosition.Begin(rightCenter[i], tweenTime, Vector3.zero).method = UITweener.Method.EaseInOut;
        }

        for (int i = 0; i < topCenter.Length; i++) {
            TweenPosition.Begin(topCenter[i], tweenTime, Vector3.zero).method = UITweener.Method.EaseInOut;
        }
    }

    public IEnumerator DisableObject() {
        // Waiting tweenTime lets the out-tween finish before the object is hidden.
        yield return new WaitForSeconds(tweenTime);
        myGameObject.SetActive(false);
    }
}
