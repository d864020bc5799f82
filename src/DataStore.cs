/*
 * Holds the game's inspector-set data in one object that survives scene loads, and moves saved
 * per-slot progress into static game state. Awake registers the instance, copies a few settings
 * into static globals, loads the language table and sends any other starting scene to slot
 * selection. LoadBasicData must run after PlayerStats.playerSlot is set, because every per-slot
 * PlayerPrefs key starts with that slot's number. EquipSkill then writes equip flags for the
 * current character under the same keys, and GetEquippedSkill and GetPowerUpStats read data back
 * out.
 */
using UnityEngine;

/// <summary>
/// The data store class
/// Used for communication between scenes and settings queries
/// </summary>
public class DataStore : MonoBehaviour 
{
    /// <summary>
    /// Gets the instance.
    /// </summary>
    /// <value>
    /// The instance.
    /// </value>
    public static DataStore Instance
    {
        get
        {
            // No lookup happens here, so this is null until Awake has run on a DataStore in a
            // loaded scene.
            return instance;
        }
    }

	/// <summary>
	/// Read once in Awake, so changing it later does not reach GlobalVars.
	/// </summary>
	public int difficultyThreshold = 5;

	/// <summary>
    /// The playable character stats
    /// </summary>
    public PlayableCharacters[] playableCharacters;

	/// <summary>
	/// Initial required experience.
	/// </summary>
	public float initialExpRequired = 1000.0f;

	/// <summary>
	/// The EXP increment per level.
	/// </summary>
	public float expIncrementPerLevel = 1.1f;

    /// <summary>
    /// The power up list
    /// </summary>
    public PowerUp[] powerUpList;

	/// <summary>
	/// Seconds to cooldown after a potion is used
	/// </summary>
	public float potionCooldown = 20.0f;

    /// <summary>
    /// An array containing the armor requirements for each armor level
    /// </summary>
    public int[] armorLevelRequirements;

  	/// <summary>
  	/// The colors used for the scrolling texts.
  	/// </summary>
  	public ScrollingTextColors colors;

    /// <summary>
    /// The instance
    /// </summary>
    private static DataStore instance;

    /// <summary>
    /// Executed on Awake
    /// </summary>
    void Awake()
    {
        instance = this;

        // Keeps this object, and the arrays set on it in the inspector, alive across later
        // Application.LoadLevel calls.
        DontDestroyOnLoad(gameObject);

		GlobalVars.difficultyThreshold = difficultyThreshold;

		// Assign global variables
		PlayerStats.potionCooldown = potionCooldown;

		// Populate language dictionary
		LanguageDictionary.PopulateLanguage(PlayerPrefs.GetString("lang", "en"));

        // Starting play from any other scene loads slot selection first, after the globals above
        // are already set.
        if (Application.loadedLevelName != "0.1 - Slot Selection")
        {
            Application.LoadLevel("0.1 - Slot Selection");
        }
    }

    /// <summary>
    /// Loads the basic data.
    /// </summary>
    public void LoadBasicData()
    {
        // Cached once so each key below is built from the same slot prefix; a slot number of 2
        // gives keys like "2pg".
        PlayerStats.playerSlotString = PlayerStats.playerSlot.ToString();

        GlobalStats.LoadStats();
        // The mute flags have no slot prefix, so every slot shares them; like every flag here, a
        // stored 1 means true and any other value false.
        GlobalVars.isMusicMuted = (PlayerPrefs.GetInt("isMusicMuted", 0) == 1) ? true : false;
        GlobalVars.isSFXMuted = (PlayerPrefs.GetInt("isSFXMuted", 0) == 1) ? true : false;
        GlobalVars.ranGameplayTutorial = (PlayerPrefs.GetInt(PlayerStats.playerSlotString + "rgpt", 0) == 1) ? true : false;
        GlobalVars.ranSkillsTutorial = (PlayerPrefs.GetInt(PlayerStats.playerSlotString + "rskt", 0) == 1) ? true : false;
        GlobalVars.ranShopTutorial = (PlayerPrefs.GetInt(PlayerStats.playerSlotString + "rspt", 0) == 1) ? true : false;
        GlobalVars.ranMissionsTutorial = (PlayerPrefs.GetInt(PlayerStats.playerSlotString + "rmst", 0) == 1) ? true : false;
        GlobalVars.ranBuffsTutorial = (PlayerPrefs.GetInt(PlayerStats.playerSlotString + "rbft", 0) == 1) ? true : false;
        PlayerStats.hasSeenIntro = (PlayerPrefs.GetInt(PlayerStats.playerSlotString + "in", 0) == 1) ? true : false;
        PlayerStats.playerGold = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "pg", 0);
        // A slot with no saved potion count starts with 5.
        PlayerStats.playerPotions = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "pp", 5);
        // A slot with no equipped active talent has no skill, whatever the slot loaded before had.
        PlayerStats.equippedSkillName = string.Empty;
        PlayerStats.equippedSkillId = 0;

        for (int i = 0; i < playableCharacters.Length; i++)
        {
            // Character keys add "c" and the two-digit index, so slot 0, character 3 reads its
            // level from "0c03l", defaulting to level 1.
            playableCharacters[i].characterLevel = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "c" + i.ToString("d2") + "l", 1);
            playableCharacters[i].characterExperience = PlayerPrefs.GetFloat(PlayerStats.playerSlotString + "c" + i.ToString("d2") + "e", 0.0f);
            playableCharacters[i].characterSkillPoints = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "c" + i.ToString("d2") + "sp", 0);
            // A fresh array is allocated on each load, so the per-tree sums below start at zero
            // and do not pile onto a previous load.
            playableCharacters[i].talentTreePoints = new int[playableCharacters[i].talentTrees.Length];
            playableCharacters[i].characterSkin = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "c" + i.ToString("d2") + "sk", 0);

            for (int j = 0; j < playableCharacters[i].talentTrees.Length; j++)
            {
                for (int k = 0; k < playableCharacters[i].talentTrees[j].treePassiveTalents.Length; k++)
                {
                    // The key uses the talent's id, not its position, so for slot 0, character 1,
                    // tree 2 and id 7 it is "0c01t02s7"; passive and active talents share this
                    // format.
                    playableCharacters[i].talentTrees[j].treePassiveTalents[k].talentLevel = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "c" + i.ToString("d2") + "t" + j.ToString("d2") + "s" + playableCharacters[i].talentTrees[j].treePassiveTalents[k].talentId.ToString(), 0);
                    // A tree's point total is the sum of the levels of all its talents.
                    playableCharacters[i].talentTreePoints[j] += playableCharacters[i].talentTrees[j].treePassiveTalents[k].talentLevel;
                }

                for (int k = 0; k < playableCharacters[i].talentTrees[j].treeActiveTalents.Length; k++)
                {
                    playableCharacters[i].talentTrees[j].treeActiveTalents[k].talentLevel = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "c" + i.ToString("d2") + "t" + j.ToString("d2") + "s" + playableCharacters[i].talentTrees[j].treeActiveTalents[k].talentId.ToString(), 0);
                    // The equipped flag uses the level key with "e" appended.
                    playableCharacters[i].talentTrees[j].treeActiveTalents[k].equipped = (PlayerPrefs.GetInt(PlayerStats.playerSlotString + "c" + i.ToString("d2") + "t" + j.ToString("d2") + "s" + playableCharacters[i].talentTrees[j].treeActiveTalents[k].talentId.ToString() + "e", 0) == 1) ? true : false;
                    playableCharacters[i].talentTreePoints[j] += playableCharacters[i].talentTrees[j].treeActiveTalents[k].talentLevel;

                    // This runs for every character, so the skill kept is the last equipped one
                    // met in character, tree and talent order.
                    if (playableCharacters[i].talentTrees[j].treeActiveTalents[k].equipped)
                    {
                        PlayerStats.equippedSkillName = playableCharacters[i].talentTrees[j].treeActiveTalents[k].talentSkillScriptName;
                        PlayerStats.equippedSkillId = playableCharacters[i].talentTrees[j].treeActiveTalents[k].talentId;
                    }
                }
            }

            bool isAnyEquipped = false;
            for (int j = 0; j < playableCharacters[i].meleeWeapons.Length; j++)
            {
                // First weapon is the default one
                if (j != 0)
                {
                    playableCharacters[i].meleeWeapons[j].weaponUnlocked = (PlayerPrefs.GetInt(PlayerStats.playerSlotString + "c" + i.ToString("d2") + "mwu" + j.ToString("d2"), 0) == 1) ? true : false;
                }
                else
                {
                    playableCharacters[i].meleeWeapons[j].weaponUnlocked = true;
                }

                // A slot with nothing saved equips weapon 0 by default, since its default value is
                // 1 and every other weapon's is 0.
                playableCharacters[i].meleeWeapons[j].weaponEquipped = (PlayerPrefs.GetInt(PlayerStats.playerSlotString + "c" + i.ToString("d2") + "mwe" + j.ToString("d2"), (j == 0) ? 1 : 0) == 1) ? true : false;

                if (playableCharacters[i].meleeWeapons[j].weaponEquipped)
                {
                    isAnyEquipped = true;
                }
            }

            if (!isAnyEquipped)
            {
                // Guarantees an equipped melee weapon when none was saved as equipped; this needs
                // at least one melee weapon per character.
                playableCharacters[i].meleeWeapons[0].weaponEquipped = true;
            }

            for (int j = 0; j < playableCharacters[i].rangedWeapons.Length; j++)
            {
                // Ranged weapons have no default entry, so all start locked and unequipped.
                playableCharacters[i].rangedWeapons[j].weaponUnlocked = (PlayerPrefs.GetInt(PlayerStats.playerSlotString + "c" + i.ToString("d2") + "rwu" + j.ToString("d2"), 0) == 1) ? true : false;
                playableCharacters[i].rangedWeapons[j].weaponEquipped = (PlayerPrefs.GetInt(PlayerStats.playerSlotString + "c" + i.ToString("d2") + "rwe" + j.ToString("d2"), 0) == 1) ? true : false;
                // Unsaved ammo defaults to a tenth of the maximum, rounded: a maximum of 30 gives
                // 3.
                playableCharacters[i].rangedWeapons[j].weaponCurrentAmmo = PlayerPrefs.GetInt(PlayerStats.playerSlotString + "c" + i.ToString("d2") + "rwa" + j.ToString("d2"), Mathf.RoundToInt(playableCharacters[i].rangedWeapons[j].weaponMaxAmmo * 0.1f));
            }
        }
    }

    /// <summary>
    /// Equips the skill.
    /// </summary>
    /// <param name="skillId">The skill id.</param>
    public void EquipSkill(int skillId)
    {
        bool hasFound = false;
        // Only the current character's trees are searched, but the keys use
        // PlayerStats.selectedCharacter, which must be that character's index in
        // playableCharacters for LoadBasicData to read the flags back.
        for(int i = 0; i < PlayerStats.currentCharacter.talentTrees.Length; i++)
        {
            for(int j = 0; j < PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents.Length; j++)
            {
               if(PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents[j].talentId == skillId)
               {
                    // Every other active talent in every tree is unequipped and saved as 0, so the
                    // match becomes the only equipped skill.
                    PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents[j].equipped = true;
                    // PlayerPrefs.SetInt only changes the stored value, which Unity writes to disk
                    // on PlayerPrefs.Save or on quitting.
                    PlayerPrefs.SetInt(PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "t" + i.ToString("d2") + "s" + PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents[j].talentId.ToString() + "e", 1);
                    PlayerStats.equippedSkillName = PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents[j].talentSkillScriptName;
                    PlayerStats.equippedSkillId = PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents[j].talentId;
                    hasFound = true;
               }
               else
               {
                    PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents[j].equipped = false;
                    PlayerPrefs.SetInt(PlayerStats.playerSlotString + "c" + PlayerStats.selectedCharacter.ToString("d2") + "t" + i.ToString("d2") + "s" + PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents[j].talentId.ToString() + "e", 0);
               }
            }
        }

        // An id that matches no talent leaves all flags at 0 and clears the equipped skill.
        if (!hasFound)
        {
            PlayerStats.equippedSkillName = string.Empty;
            PlayerStats.equippedSkillId = 0;
        }
    }

    /// <summary>
	/// Gets the equipped skill.
	/// </summary>
	/// <returns>The equipped skill.</returns>
    public int GetEquippedSkill()
    {
        // Returns the id of the first equipped active talent in tree and talent order.
        for (int i = 0; i < PlayerStats.currentCharacter.talentTrees.Length; i++)
        {
            for (int j = 0; j < PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents.Length; j++)
            {
                if (PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents[j].equipped)
                {
					return PlayerStats.currentCharacter.talentTrees[i].treeActiveTalents[j].talentId;
				}
			}
		}

		// -1 here means no skill is equipped, while EquipSkill and LoadBasicData use 0 for the
		// same case.
		return -1;
	}

    /// <summary>
    /// Gets the power up stats.
    /// </summary>
    /// <param name="powerUpId">The power up id.</param>
    /// <returns></returns>
    public float[] GetPowerUpStats(int powerUpId)
    {
        for (byte i = 0; i < powerUpList.Length; i++)
        {
            if (powerUpList[i].powerUpId == powerUpId)
            {
                // Returns the array stored in the list, not a copy, so changes made by the caller
                // change the stored stats.
                return powerUpList[i].powerUpStats;
            }
        }

        // Callers get null for an unknown id and must check for it.
        return null;
    }
}
