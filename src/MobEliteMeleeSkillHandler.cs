/*
 * Melee mob whose damage reaction is overridden with an empty body, so taking damage triggers
 * nothing here.
 */
using UnityEngine;

public class MobEliteMeleeSkillHandler : MobMeleeSkillHandler
{
    protected override void TakeDamage(float damage, bool isCritical)
    {

    }
}
