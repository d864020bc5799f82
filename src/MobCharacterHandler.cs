/*
 * Sets up a mob's combat stats when it is created and handles its rewards when it dies. Awake
 * rolls random power-ups, grants them through PowerUpHandler, and scales health, attack power and
 * experience by the player's character level. Death lowers the live-enemy count, gives the player
 * experience and a kill, and drops gold, sometimes a power-up or ammo, and a key. UpdateStats
 * rebuilds myAttributes from the saved base attributes and the power-up attributes.
 */
using UnityEngine;
using System.Collections.Generic;

public class MobCharacterHandler : CharacterHandler
{
    public int powerUps;
    public int powerUpChance = 100;
    public float experienceValue;
    public int goldValue;
    public int powerUpDropChance;
    public int ammoDropChance = 30;

    /// <summary>
    /// Holds the attributes as they stood after base.Awake; UpdateStats combines them with
    /// powerupAttributes.
    /// </summary>
    private CharacterAttributes baseAttributes;
    private CharacterAttributes powerupAttributes;
    public CharacterAttributes PowerupAttributes
    {
        get { return powerupAttributes; }
        set { powerupAttributes = value; }
    }

    public float healthScaling = 0.04f;
    public float damageScaling = 0.05f;
    public float experienceScaling = 0.1f;
    public float cooldownScaling = 0.2f;

    protected override void Awake()
    {
        base.Awake();

        this.powerupAttributes = new CharacterAttributes();
        this.baseAttributes = this.myAttributes;

        GameObject thisGameObject = this.gameObject;
        Dictionary<int, int> powerupsQuantity = new Dictionary<int, int>();

        // Each of the powerUps rolls is a hit when a 0–99 value is below powerUpChance, so the
        // default of 100 makes every roll a hit. Hits are counted per random index in powerUpList.
        for (byte i = 0; i < powerUps; i++)
        {
            if (Random.Range(0, 100) < this.powerUpChance)
            {
                int powerUpIndex = Random.Range(0, DataStore.Instance.powerUpList.Length);

                if (powerupsQuantity.ContainsKey(powerUpIndex))
                    powerupsQuantity[powerUpIndex]++;
                else
                    powerupsQuantity.Add(powerUpIndex, 1);
            }
        }

        // Grants are grouped, one PickupPowerup call per index with its count, in ascending index
        // order.
        for (int i = 0; i < DataStore.Instance.powerUpList.Length; i++)
        {
            if(powerupsQuantity.ContainsKey(i))
                PowerUpHandler.Instance.PickupPowerup(thisGameObject, false, powerupsQuantity[i], i);
        }

        // Level 1 leaves the stats as they are; e.g. at level 5, health 100 with 0.04 scaling
        // becomes 100 + 100·0.04·4 = 116.
        this.myAttributes.health += this.myAttributes.health * this.healthScaling * (PlayerStats.currentCharacter.characterLevel - 1);
        this.myAttributes.attackPower += this.myAttributes.attackPower * this.damageScaling * (PlayerStats.currentCharacter.characterLevel - 1);
        this.experienceValue += this.experienceValue * this.experienceScaling * (PlayerStats.currentCharacter.characterLevel - 1);
    }

    protected override void Death()
    {
        base.Death();

        GlobalVars.enemiesAlive--;

        PlayerStats.GainExperience(experienceValue);
        PlayerStats.KillMonster();
        // Gold is a random amount between 70% and 130% of goldValue, rounded; e.g. 10 gives 7 to
        // 13.
        GoldDropHandler.Instance.SpawnGoldRandomDir(myTransform.position, Mathf.RoundToInt(Random.Range(this.goldValue * 0.7f, this.goldValue * 1.3f)));

        // Random.Range(0, 100) with ints yields 0–99, so a drop chance of 30 succeeds 30% of the
        // time, and 0 never succeeds.
        if (Random.Range(0, 100) < this.powerUpDropChance)
        {
            PowerUpHandler.Instance.SpawnPowerUp(myTransform.position, myTransform.rotation);
        }

        if (Random.Range(0, 100) < this.ammoDropChance)
        {
            AmmoHandler.Instance.SpawnAmmoRandomDir(myTransform.position, 1);
        }

        // A key is spawned on every mob death, with no roll.
        KeyHandler.Instance.SpawnKey(myTransform.position);
    }

    public void UpdateStats()
    {
        // Uses the attributes type's * operator, so the result depends on how that operator
        // combines the two.
        myAttributes = baseAttributes * powerupAttributes;
    }
}
