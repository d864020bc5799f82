/*
 * A serializable record of one debuff: its status type, its duration, and its chance to apply.
 */
using System;
using UnityEngine;

[Serializable]
public class DebuffInformation
{
    public HealthHandler.Status type;
    public float duration;
    public float chanceToApply;
}
