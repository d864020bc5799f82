/*
 * Serializable data for talent trees and weapons: a tree holds passive and active talents; a
 * weapon holds its id, skill data, unlock and equip state, price and type index.
 */
using UnityEngine;

[System.Serializable]
public class TalentTree
{
    public int talentTreeId;
    public PassiveTalent[] treePassiveTalents;
    public ActiveTalent[] treeActiveTalents;
}

[System.Serializable]
public class Weapon
{
    public int weaponId;
    public SkillInfos weaponInfos;
    public bool weaponUnlocked = false;
    public bool weaponEquipped = false;
    public int weaponPrice = 0;
    public int weaponTypeIndex;
}

/// <summary>
/// Adds ammo counts and a per-purchase ammo price to a weapon.
/// </summary>
[System.Serializable]
public class RangedWeapon : Weapon
{
    public int weaponCurrentAmmo = 0;
    public int weaponMaxAmmo = 0;
    public int weaponAmmoPrice = 0;
}
