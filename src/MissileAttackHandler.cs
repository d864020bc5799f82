/*
 * A straight-flying projectile. On enable it faces Direction and tweens to a point range units
 * ahead; when the tween finishes, OnFinish destroys it. A hit with no health handler destroys it,
 * and a target with ReflectProjectiles sends it back without taking damage, unless CanBeReflected
 * is false.
 */
using UnityEngine;

public class MissileAttackHandler : RangedAttackHandler
{
    protected Vector3 direction;
    public Vector3 Direction { get { return direction; } set { direction = value; } }
    
    protected bool canBeReflected = true;
    public bool CanBeReflected { set { canBeReflected = value; } }

    protected bool globalPos = true;
    public bool GlobalPos { set { globalPos = value; } }

    protected override void OnEnable()
    {
        base.OnEnable();
		
		// A zero direction starts no tween, so the missile does not move by itself.
		if (direction != Vector3.zero)
		{
			myTransform.forward = direction;
			
			// The end point is range units along direction from the current world or local
			// position, chosen by globalPos. For example, direction (0,0,1), range 10 and position
			// (2,0,0) give (2,0,10). speed is passed as the tween's duration argument.
			myTween = TweenPosition.Begin(myGameObject, speed, (direction * range) + (globalPos ? myTransform.position : myTransform.localPosition));
			// The flight is scaled by timeScale, so SlowTime slows missiles too.
			myTween.ignoreTimeScale = false;            
			EventDelegate.Add(myTween.onFinished, OnFinish);
		}
    }

    public override void DealDamage(HealthHandler targetHealthHandler, Rigidbody targetRigidbody)
    {
        // Anything hit that has no health handler destroys the missile without dealing damage.
        if (targetHealthHandler == null)
        {
            Destruction();
        }
        else
        {
            if (canBeReflected && targetHealthHandler.afflictedStatus.Contains(HealthHandler.Status.ReflectProjectiles))
            {
                // Reflection tweens the missile back the same distance from where it is now, and
                // it deals no damage. direction is left unchanged.
                myTween = TweenPosition.Begin(myGameObject, speed, (-direction * range) + myTransform.position);
            }
            else
            {
                base.DealDamage(targetHealthHandler, targetRigidbody);
            }
        }
    }
}
