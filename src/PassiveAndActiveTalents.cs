/*
 * Serializable talent data. PassiveTalent turns its per-level attribute gains into one integer
 * code. For each positive attribute it appends the attribute's number (1 to 11, checked in a fixed
 * order) and then a tier digit chosen from fixed thresholds, and finally parses the whole string.
 * ActiveTalent holds the skill data and script name for a skill talent and whether it is equipped.
 */
using UnityEngine;
using System;

[Serializable]
public class PassiveTalent : Talent
{
    /// <summary>
    /// Attribute gains per talent level; only the fields above zero appear in the code below.
    /// </summary>
    public CharacterAttributes talentAttributesPerLevel;

    /// <summary>
    /// Example: health 0.03 gives "1" then "2" (0.03 is at most 0.04), and criticalChance 0.05
    /// gives "3" then "3" (above 0.02), so the result is 1233.
    /// </summary>
    public int GetAttributeIndex
    {
        get {
            string indexDigits = string.Empty;
            // Thresholds are inclusive: a health of exactly 0.02 is still tier 1.
            if (talentAttributesPerLevel.health > 0)
            {
                indexDigits += "1";
                if (talentAttributesPerLevel.health <= 0.02f)
                    indexDigits += "1";
                else if (talentAttributesPerLevel.health <= 0.04f)
                    indexDigits += "2";
                else
                    indexDigits += "3";
            }
            if (talentAttributesPerLevel.attackPower > 0)
            {
                indexDigits += "2";
                if (talentAttributesPerLevel.attackPower <= 0.02f)
                    indexDigits += "1";
                else if (talentAttributesPerLevel.attackPower <= 0.04f)
                    indexDigits += "2";
                else
                    indexDigits += "3";
            }
            if (talentAttributesPerLevel.criticalChance > 0)
            {
                indexDigits += "3";
                if (talentAttributesPerLevel.criticalChance <= 0.01f)
                    indexDigits += "1";
                else if (talentAttributesPerLevel.criticalChance <= 0.02f)
                    indexDigits += "2";
                else
                    indexDigits += "3";
            }
            if (talentAttributesPerLevel.armor > 0)
            {
                indexDigits += "4";
                if (talentAttributesPerLevel.armor <= 0.01f)
                    indexDigits += "1";
                else if (talentAttributesPerLevel.armor <= 0.03f)
                    indexDigits += "2";
                else
                    indexDigits += "3";
            }
            // Movement speed has only two tiers, so its tier digit is never 3.
            if (talentAttributesPerLevel.movementSpeed > 0)
            {
                indexDigits += "5";
                if (talentAttributesPerLevel.movementSpeed <= 0.02f)
                    indexDigits += "1";
                else
                    indexDigits += "2";
            }
            if (talentAttributesPerLevel.lifeLeech > 0)
            {
                indexDigits += "6";
                if (talentAttributesPerLevel.lifeLeech <= 0.01f)
                    indexDigits += "1";
                else if (talentAttributesPerLevel.lifeLeech <= 0.02f)
                    indexDigits += "2";
                else
                    indexDigits += "3";
            }
            if (talentAttributesPerLevel.evasion > 0)
            {
                indexDigits += "7";
                if (talentAttributesPerLevel.evasion <= 0.01f)
                    indexDigits += "1";
                else if (talentAttributesPerLevel.evasion <= 0.02f)
                    indexDigits += "2";
                else
                    indexDigits += "3";
            }
            if (talentAttributesPerLevel.attackSpeed > 0)
            {
                indexDigits += "8";
                if (talentAttributesPerLevel.attackSpeed <= 0.01f)
                    indexDigits += "1";
                else if (talentAttributesPerLevel.attackSpeed <= 0.02f)
                    indexDigits += "2";
                else
                    indexDigits += "3";
            }
            if (talentAttributesPerLevel.resourcefulness > 0)
            {
                indexDigits += "9";
                if (talentAttributesPerLevel.resourcefulness <= 0.04f)
                    indexDigits += "1";
                else if (talentAttributesPerLevel.resourcefulness <= 0.06f)
                    indexDigits += "2";
                else
                    indexDigits += "3";
            }
            // This attribute and the next have two-digit numbers, so their codes take three digits.
            if (talentAttributesPerLevel.aptitude > 0)
            {
                indexDigits += "10";
                if (talentAttributesPerLevel.aptitude <= 0.02f)
                    indexDigits += "1";
                else if (talentAttributesPerLevel.aptitude <= 0.04f)
                    indexDigits += "2";
                else
                    indexDigits += "3";
            }
            if (talentAttributesPerLevel.hardness > 0)
            {
                indexDigits += "11";
                if (talentAttributesPerLevel.hardness <= 0.02f)
                    indexDigits += "1";
                else if (talentAttributesPerLevel.hardness <= 0.04f)
                    indexDigits += "2";
                else
                    indexDigits += "3";
            }
            // At least one attribute must be positive to give digits to parse, and six or more
            // positive attributes make at least twelve digits, past the int range, so int.Parse
            // throws OverflowException.
            return int.Parse(indexDigits);
        }
    }
}

[Serializable]
public class ActiveTalent : Talent
{
    /// <summary>
    /// Skill data for this talent.
    /// </summary>
    public SkillInfos[] talentSkillInfos;
    public string talentSkillScriptName;
    /// <summary>
    /// Whether this talent is equipped; false until set.
    /// </summary>
    public bool equipped = false;
}
