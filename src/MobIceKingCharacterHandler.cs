/*
 * On death, also shrinks the shadow animator's object to zero scale over one second.
 */
using UnityEngine;

public class MobIceKingCharacterHandler : MobCharacterHandler
{
    protected override void Death()
    {
		base.Death();
		TweenScale.Begin(shadowAnimator.gameObject, 1f, Vector3.zero);
	}
}
