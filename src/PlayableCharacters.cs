/*
 * Serializable record of one character: inspector-set attributes, talents and weapons, plus level,
 * experience, skill points, skin and per-tree points that LoadBasicData fills from saved data.
 */
using UnityEngine;

[System.Serializable]
public class PlayableCharacters 
{
	public string characterName;
	public int characterLevel;
	public float characterExperience;
	public int characterSkillPoints;
	public int characterSkin;
	public CharacterAttributes characterBaseAttributes;
	public CharacterAttributes characterAttributesPerLevel;
	[HideInInspector]
	public CharacterAttributes characterTalentAttributes;
	public TalentTree[] talentTrees;
	[HideInInspector]
	public int[] talentTreePoints;
	public Weapon[] meleeWeapons;
	public RangedWeapon[] rangedWeapons;
}
