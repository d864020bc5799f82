/*
 * Serializable holder of nine Colors for damage, heal, status and special cases, editable in the
 * Inspector.
 */
using UnityEngine;

[System.Serializable]
public class ScrollingTextColors
{
    public Color damageDone;
    public Color damageReceived;
    public Color heal;
    public Color fear;
    public Color root;
    public Color slow;
    public Color silence;
    public Color stun;
    public Color special;
}
