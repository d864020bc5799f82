#region HelperClasses
using System.Collections;
using UnityEngine;
#endregion HelperClasses

#region MainClass
/// <summary>
/// Static per-session player state. Every change is written to PlayerPrefs under keys that begin
/// with the slot number, so each save slot keeps its own data.
/// </summary>
public static class PlayerStats {
    #region Flags
    public static bool hasSeenIntro;
    #endregion

    public static int playerSlot;
    public static string playerSlotString;
    public static int selectedCharacter = -1;

    public static int playerGold;
    public static int playerPotions;
    public static int playerKeys;
    public static string equippedSkillName;
    public static int equippedSkillId;
    public static float expToLevelUp;

    public static CharacterAttributes playerAttributes;
    public static CharacterAttributes playerBaseAttributes;
    public static CharacterAttributes powerUpAttributes;

    public static PlayableCharacters currentCharacter;

    #region Potion Cooldown
    //potion cooldown
    public static float potionCooldown;
    public static bool potionOnCooldown;
    private static Job potionCooldownJob;
    #endregion

    #region Delegates
    public delegate void OnXPGain();
    public static event OnXPGain onXPGain;
    public delegate void OnLevelUp();
    public static event OnLevelUp onLevelUp;
    public delegate void OnGoldGain();
    public static event OnGoldGain onGoldGain;
    public delegate void OnAmmoGain(int newQuantity);
    public static event OnAmmoGain onAmmoGain;
    public delegate void OnKeyPickup();
    public static event OnKeyPickup onKeyPickup;
    public delegate void OnStatsUpdate();
    public static event OnStatsUpdate onStatsUpdate;
    public delegate void OnMonsterKilled();
    public static event OnMonsterKilled onMonsterKilled;
    public delegate void OnPotionUse();
    public static event OnPotionUse onPotionUse;
    public delegate void OnPotionRefund();
    public static event OnPotionRefund onPotionRefund;
    #endregion

    #region BasicFunctions

    /// <summary>
    /// Does nothing when the same index is already loaded, so currentCharacter keeps its in-memory
    /// state.
    /// </summary>
    public static void LoadCharacter(int charIndex) {
        if (selectedCharacter != charIndex) {
            currentCharacter = DataStore.Instance.playableCharacters[charIndex];
            selectedCharacter = charIndex;
        }
    }

    /// <summary>
    /// Rebuilds all derived stats from level and talents. It resets power-ups, so call it only when
    /// no power-up should stay active.
    /// </summary>
    public static void LoadCharacterStats() {
        powerUpAttributes = new CharacterAttributes();

        playerBaseAttributes = currentCharacter.characterBaseAttributes + (currentCharacter.characterLevel * currentCharacter.characterAttributesPerLevel);

        // Multiplying by 0 clears the accumulated talent bonus before the sum is rebuilt, which
        // makes repeated calls stable.
        currentCharacter.characterTalentAttributes = currentCharacter.characterTalentAttributes * 0;

        //only passive talents are checked here
        for (byte i = 0; i < currentCharacter.talentTrees.Length; i++) {
            //reset the talent tree points
            currentCharacter.talentTreePoints[i] = 0;
            for (byte j = 0; j < currentCharacter.talentTrees[i].treePassiveTalents.Length; j++) {
                //u just skip talents with 0 points
                if (currentCharacter.talentTrees[i].treePassiveTalents[j].talentLevel == 0) { continue; }
                else {
                    //the things get added to the total gotten in the talent tree
                    currentCharacter.characterTalentAttributes += (currentCharacter.talentTrees[i].treePassiveTalents[j].talentAttributesPerLevel * currentCharacter.talentTrees[i].treePassiveTalents[j].talentLevel);

                    //the talent tree points get added here
                    currentCharacter.talentTreePoints[i] += currentCharacter.talentTrees[i].treePassiveTalents[j].talentLevel;
                }
            }
        }

        //to avoid any character to spawn with 0 hp and attack power
        currentCharacter.characterTalentAttributes.health += 1;
        currentCharacter.characterTalentAttributes.attackPower += 1;

        playerAttributes = playerBaseAttributes * currentCharacter.characterTalentAttributes;

        // The level cost grows geometrically: initial * increment^(level-1). With initial 100,
        // increment 1.5 and level 3, that is 225.
        expToLevelUp = DataStore.Instance.initialExpRequired;

        for (int i = 1; i < currentCharacter.characterLevel; i++) {
            expToLevelUp *= DataStore.Instance.expIncrementPerLevel;
        }
    }
    #endregion

    #region DynamicGetters
    /// <summary>
    /// Unlike LoadCharacterStats, this keeps talents as they are and reapplies the current
    /// power-ups.
    /// </summary>
    private static void LevelUpStats() {
        playerBaseAttributes = currentCharacter.characterBaseAttributes + (currentCharacter.characterLevel * currentCharacter.characterAttributesPerLevel);

        playerAttributes = playerBaseAttributes * currentCharacter.characterTalentAttributes;
        playerAttributes *= powerUpAttributes;

        if(onStatsUpdate != null)
            onStatsUpdate();
    }

    /// <summary>
    /// Receives a tree index and a talent id and returns the matching talent class
    /// </summary>
    /// <param name="treeIndex"></param>
    /// <param name="talentId"></param>
    /// <returns></returns>
    public static Talent GetTalentById(int treeIndex, int talentId) {
        //receives a tree index and a talent id, return a talent class
        for (byte i = 0; i < currentCharacter.talentTrees[treeIndex].treePassiveTalents.Length; i++) {
            if (currentCharacter.talentTrees[treeIndex].treePassiveTalents[i].talentId == talentId) {
                return currentCharacter.talentTrees[treeIndex].treePassiveTalents[i];
            }
        }

        //down here goes the active talents
        for (byte i = 0; i < currentCharacter.talentTrees[treeIndex].treeActiveTalents.Length; i++) {
            if (currentCharacter.talentTrees[treeIndex].treeActiveTalents[i].talentId == talentId) {
                return currentCharacter.talentTrees[treeIndex].treeActiveTalents[i];
            }
        }

        //nothing has been found
        return null;
    }
    #endregion

    #region Powerup
    /// <summary>
    /// Call this after changing powerUpAttributes, so the multiplier is applied on top of base
    /// times talents.
    /// </summary>
    public static void UpdatePowerUpStats() {
        playerAttributes = playerBaseAttributes * currentCharacter.characterTalentAttributes;
        playerAttributes *= powerUpAttributes;

        if (onStatsUpdate != null) {
            onStatsUpdate();
        }
    }
    #endregion

    #region Gainers
    #region Exp
    /// <summary>
    /// Add expGained to the current exp, if it exceeds expToLevelUp, update the playerstats status (exp goes to 0, etc)
    /// </summary>
    /// <param name="expGained"></param>
    public static void GainExperience(float expGained) {
        currentCharacter.characterExperience += expGained;
        
        //use LevelUP, once for each level the gain pays for
        while(currentCharacter.characterExperience >= expToLevelUp) {
            currentCharacter.characterLevel += 1;
            PlayerPrefs.SetInt(playerSlot + "c" + selectedCharacter.ToString("d2") + "l", currentCharacter.characterLevel);
            currentCharacter.characterSkillPoints += 1;
            PlayerPrefs.SetInt(playerSlot + "c" + selectedCharacter.ToString("d2") + "sp", currentCharacter.characterSkillPoints);

            // The remainder carries into the new level rather than being reset to zero.
            currentCharacter.characterExperience -= expToLevelUp;

            // The cost is recomputed from scratch with the new level, using the same formula as
            // LoadCharacterStats.
            expToLevelUp = DataStore.Instance.initialExpRequired;

            for (int i = 1; i < currentCharacter.characterLevel; i++) {
                expToLevelUp *= DataStore.Instance.expIncrementPerLevel;
            }

            // Stats must be rebuilt before onLevelUp fires, so listeners read the new values.
            LevelUpStats();

            //delegate onLevelUp
            if (onLevelUp != null) {
                onLevelUp();
            }

            GlobalStats.LeveledUp();
        }

        //when the player gets XP, update the text every time that happens even if he didnt level up
        if(onXPGain != null) {
            onXPGain();
        }

        // Experience is saved on every gain, including when no level-up happened.
        PlayerPrefs.SetFloat(playerSlot + "c" + selectedCharacter.ToString("d2") + "e", currentCharacter.characterExperience);
    }
    #endregion

    #region Gold
    /// <summary>
    /// Add goldGained to the player's gold. Obs: goldGained can be negative
    /// </summary>
    /// <param name="goldGained"></param>
    public static void GainGold(int goldGained) {
        playerGold += goldGained;

        if(onGoldGain != null) {
            onGoldGain();
        }

        GlobalStats.GoldCollected(goldGained);
        PlayerPrefs.SetInt(playerSlot + "pg", playerGold);
    }
    #endregion

    #region Ammo
    /// <summary>
    /// Decreases the ammo from the weapon received
    /// </summary>
    /// <param name="weaponIndex"></param>
    public static void ExpendAmmo(int weaponIndex) {
        currentCharacter.rangedWeapons[weaponIndex].weaponCurrentAmmo -= 1;

        if(onAmmoGain != null) {
            onAmmoGain(currentCharacter.rangedWeapons[weaponIndex].weaponCurrentAmmo);
        }

        PlayerPrefs.SetInt(playerSlot + "c" + selectedCharacter.ToString("d2") + "rwa" + weaponIndex.ToString("d2"), currentCharacter.rangedWeapons[weaponIndex].weaponCurrentAmmo);
    }

    /// <summary>
    /// Kill drop example: max 50 at resourcefulness 1 gives round(1.0) = 1 ammo. A purchase gives
    /// round(5) = 5. Either way the result is capped at the maximum.
    /// </summary>
    public static void GainAmmo(int weaponIndex, bool isBuying = false) {
        if (!isBuying) {
            //gains ammo from enemy death, formula: maxAmmo * 0.02 * resourcefulness
            currentCharacter.rangedWeapons[weaponIndex].weaponCurrentAmmo += Mathf.RoundToInt((currentCharacter.rangedWeapons[weaponIndex].weaponMaxAmmo * 0.02f * playerAttributes.resourcefulness));
        } else {
            //gains ammo from buying ammo/HUD buttons, formula: maxAmmo * .10, no resourcefulness
            currentCharacter.rangedWeapons[weaponIndex].weaponCurrentAmmo += Mathf.RoundToInt((currentCharacter.rangedWeapons[weaponIndex].weaponMaxAmmo * 0.1f));
        }

        //if gained more ammo than the maximum, then the current ammo is the maximum
        if (currentCharacter.rangedWeapons[weaponIndex].weaponCurrentAmmo > currentCharacter.rangedWeapons[weaponIndex].weaponMaxAmmo) {
            currentCharacter.rangedWeapons[weaponIndex].weaponCurrentAmmo = currentCharacter.rangedWeapons[weaponIndex].weaponMaxAmmo;
        }

        if(onAmmoGain != null) {
            onAmmoGain(currentCharacter.rangedWeapons[weaponIndex].weaponCurrentAmmo);
        }

        PlayerPrefs.SetInt(playerSlot + "c" + selectedCharacter.ToString("d2") + "rwa" + weaponIndex.ToString("d2"), currentCharacter.rangedWeapons[weaponIndex].weaponCurrentAmmo);
    }
    #endregion
    #endregion

    #region Expenders
    #region Gold
    /// <summary>
    /// Decreases goldSpent from playerGold (but checks at start if the player has enough, and if not, dont do anything to avoid negative gold)
    /// </summary>
    /// <param name="goldSpent"></param>
    public static void ExpendGold(int goldSpent) {
        if(goldSpent > playerGold) {
            MonoBehaviour.print("Nao tem dinheiro");
            return;
        }

        playerGold -= goldSpent;

        if(onGoldGain != null) {
            onGoldGain();
        }

        PlayerPrefs.SetInt(playerSlot + "pg", playerGold);
    }
    #endregion
    #endregion

    #region Unique Items
    #region Keys
    ///<summary>
    ///Add 1 to the player key amount and plays the pickup sound
    ///</summary>
    public static void PickUpKey() {
        // Key changes are not written to PlayerPrefs here.
        MasterAudio.PlaySoundAndForget("Key-Pickup");
        playerKeys += 1;

        if (onKeyPickup != null) {
            onKeyPickup();
        }

        GlobalStats.KeyCollected();
    }

    ///<summary>
    ///Decreases 1 from the player's keys
    ///</summary>
    public static void UseKey() {
        // No zero check is made, so keys can go negative.
        playerKeys -= 1;

        if (onKeyPickup != null) {
            onKeyPickup();
        }
    }
    #endregion

    #region Potions
    /// <summary>
    /// Consumes a potion. Only displays a message case the potion is on cooldown or there's no potion
    /// </summary>
    public static void UsePotion() {
        if (potionOnCooldown) {
            IngameHandler.Instance.DisplayMessage(LanguageDictionary.genericStrings[104]);
            return;
        }
        else {
            if(playerPotions > 0) {
                playerPotions -= 1;
                // The key uses playerSlotString, unlike the other saves that use playerSlot.
                PlayerPrefs.SetInt(playerSlotString + "pp", playerPotions);

                //runs here, if sets cooldown, etc.
                potionCooldownJob = Job.Make(RunPotionCooldown());

                Job.Make(GlobalStats.PotionUsed());

                if(onPotionUse != null) {
                    onPotionUse();
                }
            }
            else {
                IngameHandler.Instance.DisplayMessage(LanguageDictionary.genericStrings[105]);
            }
        }
    }

    /// <summary>
    /// Uses scaled time, so the cooldown stops while timeScale is 0.
    /// </summary>
    private static IEnumerator RunPotionCooldown() {
        potionOnCooldown = true;
        yield return new WaitForSeconds(potionCooldown);
        potionOnCooldown = false;
    }

    //use when you want to refund a potion because he healed HP already
    public static void RefundPotion(bool displayMessage = true) {
        if (displayMessage) {
            IngameHandler.Instance.DisplayMessage(LanguageDictionary.genericStrings[106]);
        }

        playerPotions += 1;
        PlayerPrefs.SetInt(playerSlotString + "pp", playerPotions);
        GlobalStats.PotionRefunded();

        if(potionCooldownJob != null) {
            potionCooldownJob.StopJob();
        }

        potionOnCooldown = false;

        if (onPotionRefund != null) {
            onPotionRefund();
        }
    }
    #endregion

    #endregion

    #region Kills
    public static void KillMonster() {
        if(onMonsterKilled != null) {
            onMonsterKilled();
        }
    }
    #endregion
}
#endregion
