/*
 * Fires the animator's IdleRare trigger after 6–12 seconds, then again every 10–20 seconds,
 * indefinitely.
 */
using UnityEngine;
using System.Collections;

public class MenuCharBehavior : MonoBehaviour 
{
	Animator myAnimator;
	void Awake()
	{
		myAnimator = GetComponent<Animator>();
		StartCoroutine(RareIdle());
	}
	
	IEnumerator RareIdle()
	{
		yield return new WaitForSeconds(Random.Range(6f, 12f));
		
		while(true)
		{
			myAnimator.SetTrigger("IdleRare");
			
			yield return new WaitForSeconds(Random.Range(10f, 20f));
		}
	}
}
