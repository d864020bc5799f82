/*
 * Hides the hand-held projectile when the shot is released and scales it back to full size over
 * half a second when asked.
 */
using UnityEngine;

public class Warrior2SkillHandler : MobHybridSkillHandler {
	public GameObject handProjectile;

	protected override void ReleaseProjectile () {
		base.ReleaseProjectile();

		handProjectile.transform.localScale = Vector3.zero;
	}

	private void ActivateHandProjectile() {
		TweenScale.Begin(handProjectile, 0.5f, Vector3.one).ignoreTimeScale = false;
	}
}
