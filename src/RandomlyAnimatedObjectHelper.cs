/*
 * Starts the parent's animation loop when this renderer becomes visible and stops all of the
 * parent's coroutines when it leaves view.
 */
using UnityEngine;

public class RandomlyAnimatedObjectHelper : MonoBehaviour
{
	private RandomlyAnimatedObject handler;
	
	public RandomlyAnimatedObject Handler
	{
		set {handler = value;}
	}

	void OnBecameVisible()
	{
		// The handler is only set in the parent's Awake; this check skips visibility events that
		// come before it.
		if(handler != null)
			handler.StartCoroutine(handler.Animate());
	}
	
	void OnBecameInvisible()
	{
		if(handler != null)
			handler.StopAllCoroutines();
	}
}
