/*
 * Fires the animator's Action trigger after random waits between minWaitTime and maxWaitTime, for
 * as long as the coroutine runs. The child helper starts and stops that coroutine as the object
 * enters and leaves view.
 */
using System.Collections;
using UnityEngine;

public class RandomlyAnimatedObject : MonoBehaviour
{
	private Animator myAnimator;
	
	private RandomlyAnimatedObjectHelper helper;
	
	public float minWaitTime = 0.5f;
	public float maxWaitTime = 5f;
	
	void Awake()
	{
		myAnimator = GetComponent<Animator>();
		
		helper = GetComponentInChildren<RandomlyAnimatedObjectHelper>();
		
		helper.Handler = this;
	}
	
	public IEnumerator Animate()
	{
		while(true)
		{
			// Each wait is drawn anew, so the intervals vary; for example, the defaults give
			// anything from 0.5 to 5 seconds.
			yield return new WaitForSeconds(Random.Range(minWaitTime, maxWaitTime));
			
			myAnimator.SetTrigger("Action");
		}
	}
}
