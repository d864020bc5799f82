/*
 * Hides the hand-held projectile when the ranged shot is released and scales it back up over half
 * a second on request.
 */
using UnityEngine;

public class ThiefSkillHandler : MobRangedSkillHandler {
	public GameObject handProjectile;

	protected override void ReleaseProjectile () {
		base.ReleaseProjectile();

		handProjectile.transform.localScale = Vector3.zero;
	}

	private void ActivateHandProjectile() {
		TweenScale.Begin(handProjectile, 0.5f, Vector3.one).ignoreTimeScale = false;
	}
}
