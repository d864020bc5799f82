using UnityEngine;
using System.Collections;

public class MenuCharHandler : MonoBehaviour 
{
	public Animator[] charsByOrderOfAppearance;

	// Public so custom attributes can be set inside Start(). It is much faster to adjust this way since we can do it visually.
	public GameObject playGO;

	void Start()
	{
		// Starts at zero so the tween grows it to full size over 1.5s while it moves.
		playGO.transform.localScale = Vector3.zero;

		StartCoroutine(PlayInOrder());
	}

	IEnumerator PlayInOrder()
	{
		// Needs at least five animators. They start at 0s, 1s, 1.5s, and 3 and 4 together at 2s.
		charsByOrderOfAppearance[0].SetTrigger("Play");
		TweenScale.Begin(playGO, 1.5f, Vector3.one).ignoreTimeScale = false;
		TweenPosition.Begin(playGO, 1.5f, new Vector3(-9f, -217f, -2003f)).ignoreTimeScale = false;
		yield return new WaitForSeconds(1f);

		charsByOrderOfAppearance[1].SetTrigger("Play");
		yield return new WaitForSeconds(.5f);

		charsByOrderOfAppearance[2].SetTrigger("Play");
		yield return new WaitForSeconds(.5f);


		charsByOrderOfAppearance[3].SetTrigger("Play");
		charsByOrderOfAppearance[4].SetTrigger("Play");
		
	}
}
