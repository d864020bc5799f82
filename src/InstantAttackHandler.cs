/*
 * An attack that switches on its collider as soon as it is enabled and calls TimedDestruction with
 * atkColliderDuration.
 */
using UnityEngine;

public class InstantAttackHandler : AttackHandler
{
    protected override void OnEnable()
    {
        base.OnEnable();
        atkColliderObject.SetActive(true);
        StartCoroutine(TimedDestruction(atkColliderDuration));
    }
}
