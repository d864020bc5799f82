/*
 * Animates a portal built from stacked layers. Start shrinks every layer to zero, sets each
 * spinning in a looping turn and grows them back one at a time. FinishPortal, called by message,
 * waits, shrinks the layers in reverse order and then hides the object.
 */
using UnityEngine;
using System.Collections;

public class GameOverPortalHandler : MonoBehaviour {
	public GameObject[] portalLayers;
	
	void Start() {
		for (byte i=0; i<portalLayers.Length; i++) {
			portalLayers[i].transform.localScale = Vector3.zero;

			// Each turn takes i+4 seconds, so later layers spin more slowly: layer 0 turns once in
			// 4 seconds, layer 2 in 6.
			TweenRotation tr = TweenRotation.Begin(portalLayers[i],i+4,Quaternion.Euler(0,359f,0));
			tr.style = UITweener.Style.Loop;
		}
		
		StartPortal();
	}
	
	void StartPortal() {
		StartCoroutine(RunStartPortal());
	}
	
	IEnumerator RunStartPortal() {
		for (byte i=0; i<portalLayers.Length; i++) {
			TweenScale.Begin(portalLayers[i],0.5f,Vector3.one).method = UITweener.Method.EaseOut;
			yield return new WaitForSeconds(0.3f);
		}
	}
	
	void FinishPortal(float waitTime) {
		StartCoroutine(RunFinishPortal(waitTime));
	}
	
	IEnumerator RunFinishPortal(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		
		// Running from the last index down makes the layer that grew last shrink first.
		for (int i=portalLayers.Length-1; i>=0; i--) {			
			TweenScale.Begin(portalLayers[i],0.7f,Vector3.zero).method = UITweener.Method.EaseOut;
			yield return new WaitForSeconds(0.3f);
		}
		
		// Wait more a little bit
		yield return new WaitForSeconds(1f);
		
		// Hide the portal
		gameObject.SetActive(false);
	}
}
