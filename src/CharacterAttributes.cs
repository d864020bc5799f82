/*
 * Holds a character's stat block and the arithmetic used to combine stat blocks. Each operator
 * builds a new instance rather than changing either operand, and each sets all twelve fields, so
 * the constructor's defaults never leak into a result. Plus and minus work field by field, scalar
 * multiplication scales every field, and multiplying two blocks scales only health and attack
 * power while adding the rest.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class CharacterAttributes {
	// OP/DEF
	public float health = 500;
	public float attackPower = 1;
	
	public float criticalChance = 0.05f;

	public float armor = 0;
	public float movementSpeed = 1;
	public float lifeLeech = 0;

	public float evasion = 0;
	public float attackSpeed = 0;

	// Boosters
	public float resourcefulness = 1;
	public float aptitude = 1;

	// Resists
	public float hardness = 0;

	public float experienceMultiplier = 1;

	/// <summary>
	/// Runs after the field initializers and overwrites them, so a new instance starts with health
	/// 1 and attack power 1 and every other stat at 0.
	/// </summary>
	public CharacterAttributes() {
		aptitude = 0;
		armor = 0;
		attackPower = 1;
		attackSpeed = 0;
		criticalChance = 0;
		evasion = 0;
		experienceMultiplier = 0;
		hardness = 0;
		health = 1;
		lifeLeech = 0;
		movementSpeed = 0;
		resourcefulness = 0;
	}

	/// <summary>
	/// The positive attributes, in the order PassiveTalent.GetAttributeIndex reads them.
	/// </summary>
	public List<float> GetAttributes() {
		// Skips every value that is zero or negative, so positions shift: with only health 1,
		// attack power 1 and armor 2 set, the list is [1, 1, 2] and armor sits at position 2, not
		// 3. Experience multiplier is never included.
		List<float> attributes = new List<float>();
		foreach(float value in new float[] { health, attackPower, criticalChance, armor, movementSpeed, lifeLeech, evasion, attackSpeed, resourcefulness, aptitude, hardness }) {
			if(value > 0)
				attributes.Add(value);
		}
		return attributes;
	}

	public static CharacterAttributes operator + (CharacterAttributes a, CharacterAttributes b) {
		return new CharacterAttributes {
			health = a.health + b.health,
			attackPower = a.attackPower + b.attackPower,
			criticalChance = a.criticalChance + b.criticalChance,
			armor = a.armor + b.armor,
			movementSpeed = a.movementSpeed + b.movementSpeed,
			lifeLeech = a.lifeLeech + b.lifeLeech,
			evasion = a.evasion + b.evasion,
			attackSpeed = a.attackSpeed + b.attackSpeed,
			resourcefulness = a.resourcefulness + b.resourcefulness,
			aptitude = a.aptitude + b.aptitude,
			hardness = a.hardness + b.hardness,
			experienceMultiplier = a.experienceMultiplier + b.experienceMultiplier
		};
	}

	public static CharacterAttributes operator - (CharacterAttributes a, CharacterAttributes b) {
		return new CharacterAttributes {
			health = a.health - b.health,
			attackPower = a.attackPower - b.attackPower,
			criticalChance = a.criticalChance - b.criticalChance,
			armor = a.armor - b.armor,
			movementSpeed = a.movementSpeed - b.movementSpeed,
			lifeLeech = a.lifeLeech - b.lifeLeech,
			evasion = a.evasion - b.evasion,
			attackSpeed = a.attackSpeed - b.attackSpeed,
			resourcefulness = a.resourcefulness - b.resourcefulness,
			aptitude = a.aptitude - b.aptitude,
			hardness = a.hardness - b.hardness,
			experienceMultiplier = a.experienceMultiplier - b.experienceMultiplier
		};
	}

	/// <summary>
	/// Integer factors are converted to float and routed to the float overload, so all scalar
	/// multiplication goes through one implementation.
	/// </summary>
	public static CharacterAttributes operator * (int b, CharacterAttributes a) {
		return a * (float)b;
	}

	public static CharacterAttributes operator * (CharacterAttributes a, int b) {
		return a * (float)b;
	}

	public static CharacterAttributes operator * (float b, CharacterAttributes a) {
		return a * b;
	}

	public static CharacterAttributes operator * (CharacterAttributes a, float b) {
		return new CharacterAttributes {
			health = a.health * b,
			attackPower = a.attackPower * b,
			criticalChance = a.criticalChance * b,
			armor = a.armor * b,
			movementSpeed = a.movementSpeed * b,
			lifeLeech = a.lifeLeech * b,
			evasion = a.evasion * b,
			attackSpeed = a.attackSpeed * b,
			resourcefulness = a.resourcefulness * b,
			aptitude = a.aptitude * b,
			hardness = a.hardness * b,
			experienceMultiplier = a.experienceMultiplier * b
		};
	}
	
	/// <summary>
	/// Only health and attack power are multiplied; every other stat is summed. For example, health
	/// 100 times health 1.2 gives 120, while armor 5 and armor 3 give 8.
	/// </summary>
	public static CharacterAttributes operator * (CharacterAttributes a, CharacterAttributes b) {
		return new CharacterAttributes {
			health = a.health * b.health,
			attackPower = a.attackPower * b.attackPower,
			criticalChance = a.criticalChance + b.criticalChance,
			armor = a.armor + b.armor,
			movementSpeed = a.movementSpeed + b.movementSpeed,
			lifeLeech = a.lifeLeech + b.lifeLeech,
			evasion = a.evasion + b.evasion,
			attackSpeed = a.attackSpeed + b.attackSpeed,
			resourcefulness = a.resourcefulness + b.resourcefulness,
			aptitude = a.aptitude + b.aptitude,
			hardness = a.hardness + b.hardness,
			experienceMultiplier = a.experienceMultiplier + b.experienceMultiplier
		};
	}
}
