/*
 * Passes speech requests to the DialogueHandler singleton and ignores further requests until the
 * current text's duration has elapsed, using a flag that a coroutine sets and clears.
 */
using UnityEngine;
using System.Collections;

public class CharacterTextHandler : MonoBehaviour {
	private bool textOnCooldown;

	public void RequestText( Transform speaker, string text, float duration, bool shout = false)
	{
		if( textOnCooldown ) return;

		DialogueHandler.Instance.ReceiveDialogueRequest( speaker, text, duration, 3.0f, shout );
		StartCoroutine( RunRequestText( duration ) );
	}
	private IEnumerator RunRequestText( float waitTime )
	{
		textOnCooldown = true;
		yield return new WaitForSeconds( waitTime );
		textOnCooldown = false;
	}
}
