/*
 * After the base death handling, waits one second, sinks the mob one unit over half a second, then
 * deactivates it.
 */
using UnityEngine;
using System.Collections;

public class MobGuntherCharacterHandler : MobCharacterHandler
{
    protected override void Death()
    {
		base.Death();
		StartCoroutine(Unsummon());
	}
	
	IEnumerator Unsummon()
    {
		yield return new WaitForSeconds(1f);
		TweenPosition.Begin(gameObject, 0.5f, gameObject.transform.localPosition - new Vector3(0f, 1f, 0f));
		yield return new WaitForSeconds(0.5f);
		gameObject.SetActive(false);
	}
}
