/*
 * Base for mob skill handlers. It caches the mover and target finder and clears every skill's
 * cooldown flag on each enable. While enabled, it forwards the finder's target-acquired event to
 * the overridable OnTargetAcquired.
 */
using UnityEngine;

public class MobSkillHandler : CharacterSkillHandler
{
    protected bool takingDamage;
    protected MobCharacterMover mobMover;
    protected MobTargetFinder targetFinder;


    protected override void Awake()
    {
        base.Awake();
        mobMover = GetComponent<MobCharacterMover>();
        targetFinder = GetComponent<MobTargetFinder>();
    }

    protected override void OnEnable ()
    {
		base.OnEnable();

		for (byte i = 0; i < skillList.Count; i++)
			skillList[i].OnCooldown = false;

		targetFinder.onTargetAcquired += OnTargetAcquired;
	}

	protected override void OnDisable ()
    {
		base.OnDisable();
		targetFinder.onTargetAcquired -= OnTargetAcquired;
	}

    protected virtual void OnTargetAcquired()
    {
    }
}
