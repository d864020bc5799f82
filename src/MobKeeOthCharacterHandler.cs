using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Mob kee oth character handler.
/// KeeOth demon final boss monster
/// </summary>
public class MobKeeOthCharacterHandler : MobCharacterHandler {


	/// <summary>
	/// Death this instance.
	/// Once Killed object scale get set to zero
	/// </summary>
	protected override void Death()
	{
		// call parent method
		base.Death();
		// Runs after the base death handling; the shrink itself is delayed by KeeOthDeath.
		StartCoroutine(KeeOthDeath());
	}

	/// <summary>
	/// Keeoths the death. Waits a second, then shrinks the character to nothing.
	/// </summary>
	/// <returns>The death.</returns>
	protected IEnumerator KeeOthDeath()
	{
		yield return new WaitForSeconds(1f);
		// Shrinks the scale to zero over one second with an NGUI tween.
		TweenScale.Begin(gameObject, 1f, Vector3.zero);
	}

}
