/*
 * Keeps lifetime gameplay statistics for the active player slot: counters for kills, boss kills
 * per difficulty, floors, power-ups, weapons, skills and a few per-run records. Every field is
 * mirrored in PlayerPrefs under PlayerStats.playerSlotString plus a short suffix, so switching
 * that prefix switches the whole stat set. LoadStats reads everything back and must run before
 * BossKilled or a winning LevelEnded, because it creates the dictionaries they write into. Each
 * recording method bumps the in-memory counter, writes it to PlayerPrefs at once and then raises
 * the matching event if anyone is subscribed. RunStarted and RunEnded bracket a run: per-run
 * tallies gather in between, and RunEnded turns them into saved records.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



/// <summary>
/// Global stats of the player, saved per player slot.
/// </summary>
public static class GlobalStats  {


	#region Events


	//Create the delegates
	public delegate void OnRunEnded();
	/// <summary>
	/// Every delegate here takes no arguments except the gold one, which passes the amount
	/// collected, and the damage one, which passes the damage amount.
	/// </summary>
	public delegate void OnEnemyKilledHole();
	public delegate void OnEnemyKilled();
	public delegate void OnSkeletonKilled();
	public delegate void OnSkeletonKilledElite();
	public delegate void OnSkeletonKilledMiniboss();
	public delegate void OnThiefKilled();
	public delegate void OnThiefKilledElite();
	public delegate void OnThiefKilledMiniboss();
	public delegate void OnKnightKilled();
	public delegate void OnKnightKilledElite();
	public delegate void OnKnightKilledMiniboss();
	public delegate void OnMeleeGladiatorKilled();
	public delegate void OnMeleeGladiatorKilledElite();
	public delegate void OnMeleeGladiatorKilledMiniboss();
	public delegate void OnRangedGladiatorKilled();
	public delegate void OnRangedGladiatorKilledElite();
	public delegate void OnRangedGladiatorKilledMiniboss();
	public delegate void OnMutantGladiatorKilled();
	public delegate void OnMutantGladiatorKilledElite();
	public delegate void OnMutantGladiatorKilledMiniboss();
	public delegate void OnNecromancerKilled();
	public delegate void OnNecromancerKilledElite();
	public delegate void OnNecromancerKilledMiniboss();
	public delegate void OnToughSkeletonKilled();
	public delegate void OnToughSkeletonKilledElite();
	public delegate void OnToughSkeletonKilledMiniboss();
	public delegate void OnBossKilled();
	public delegate void OnGummyKilled();
	public delegate void OnIceKingKilled();
	public delegate void OnKeeOthKilled();
	public delegate void OnFloorBeaten();
	public delegate void OnFloorBeatenPeaceful();
	public delegate void OnFloorBeatenCleared();
	public delegate void OnDungeonFloorBeaten();
	public delegate void OnJunkyardFloorBeaten();
	public delegate void OnLavaFloorBeaten();
	public delegate void OnPotionUsed();
	public delegate void OnPowerUpCollect();
	public delegate void OnBrutalityCollect();
	public delegate void OnFireOrbCollect();
	public delegate void OnSprintCollect();
	public delegate void OnLightningStrikeCollect();
	public delegate void OnFuryCollect();
	public delegate void OnTankCollect();
	public delegate void OnVampirismCollect();
	public delegate void OnRuthlessnessCollect();
	public delegate void OnReflectCollect();
	public delegate void OnBerserkCollect();
	public delegate void OnDexteryCollect();
	public delegate void OnVigorCollect();
	public delegate void OnIntelligenceCollect();
	public delegate void OnSword1Used();
	public delegate void OnSword2Used();
	public delegate void OnSword3Used();
	public delegate void OnSword4Used();
	public delegate void OnSword5Used();
	public delegate void OnRanged1Used();
	public delegate void OnRanged2Used();
	public delegate void OnRanged3Used();
	public delegate void OnRanged4Used();
	public delegate void OnRanged5Used();
	public delegate void OnSkill1Used();
	public delegate void OnSkill2Used();
	public delegate void OnSkill3Used();
	public delegate void OnSkill4Used();
	public delegate void OnSkill5Used();
	public delegate void OnSkill6Used();
	public delegate void OnDodgeUsed();
	public delegate void OnAttackDodged();
	public delegate void OnAttackEvaded();
	public delegate void OnChestOpened();
	public delegate void OnKeyCollected();
	public delegate void OnGoldCollected(int quantity);
	public delegate void OnLevelUp();
	public delegate void OnDying();
	public delegate void OnDamageTaken(float damage);	//Called when the character takes damage 

	//Create the events
	public static event OnRunEnded onRunEnded;
	/// <summary>
	/// Each event is raised only after its counter has been incremented and written to PlayerPrefs,
	/// so a handler that reads the matching field sees the new value. The raise sites null-check
	/// first because an event with no subscribers is null.
	/// </summary>
	public static event OnEnemyKilledHole onEnemyKilledHole;
	public static event OnEnemyKilled onEnemyKilled;
	public static event OnSkeletonKilled onSkeletonKilled;
	public static event OnSkeletonKilledElite onSkeletonKilledElite;
	public static event OnSkeletonKilledMiniboss onSkeletonKilledMiniboss;
	public static event OnThiefKilled onThiefKilled;
	public static event OnThiefKilledElite onThiefKilledElite;
	public static event OnThiefKilledMiniboss onThiefKilledMiniboss;
	public static event OnKnightKilled onKnightKilled;
	public static event OnKnightKilledElite onKnightKilledElite;
	public static event OnKnightKilledMiniboss onKnightKilledMiniboss;
	public static event OnMeleeGladiatorKilled onMeleeGladiatorKilled;
	public static event OnMeleeGladiatorKilledElite onMeleeGladiatorKilledElite;
	public static event OnMeleeGladiatorKilledMiniboss onMeleeGladiatorKilledMiniboss;
	public static event OnRangedGladiatorKilled onRangedGladiatorKilled;
	public static event OnRangedGladiatorKilledElite onRangedGladiatorKilledElite;
	public static event OnRangedGladiatorKilledMiniboss onRangedGladiatorKilledMiniboss;
	public static event OnMutantGladiatorKilled onMutantGladiatorKilled;
	public static event OnMutantGladiatorKilledElite onMutantGladiatorKilledElite;
	public static event OnMutantGladiatorKilledMiniboss onMutantGladiatorKilledMiniboss;
	public static event OnNecromancerKilled onNecromancerKilled;
	public static event OnNecromancerKilledElite onNecromancerKilledElite;
	public static event OnNecromancerKilledMiniboss onNecromancerKilledMiniboss;
	public static event OnToughSkeletonKilled onToughSkeletonKilled;
	public static event OnToughSkeletonKilledElite onToughSkeletonKilledElite;
	public static event OnToughSkeletonKilledMiniboss onToughSkeletonKilledMiniboss;
	public static event OnBossKilled onBossKilled;
	public static event OnGummyKilled onGummyKilled;
	public static event OnIceKingKilled onIceKingKilled;
	public static event OnKeeOthKilled onKeeOthKilled;
	public static event OnFloorBeaten onFloorBeaten;
	public static event OnFloorBeatenPeaceful onFloorBeatenPeaceful;
	public static event OnFloorBeatenCleared onFloorBeatenCleared;
	public static event OnDungeonFloorBeaten onDungeonFloorBeaten;
	public static event OnJunkyardFloorBeaten onJunkyardFloorBeaten;
	public static event OnLavaFloorBeaten onLavaFloorBeaten;
	public static event OnPotionUsed onPotionUsed;
	public static event OnPowerUpCollect onPowerUpCollect;
	public static event OnBrutalityCollect onBrutalityCollect;
	public static event OnFireOrbCollect onFireOrbCollect;
	public static event OnSprintCollect onSprintCollect;
	public static event OnLightningStrikeCollect onLightningStrikeCollect;
	public static event OnFuryCollect onFuryCollect;
	public static event OnTankCollect onTankCollect;
	public static event OnVampirismCollect onVampirismCollect;
	public static event OnRuthlessnessCollect onRuthlessnessCollect;
	public static event OnReflectCollect onReflectCollect;
	public static event OnBerserkCollect onBerserkCollect;
	public static event OnDexteryCollect onDexteryCollect;
	public static event OnVigorCollect onVigorCollect;
	public static event OnIntelligenceCollect onIntelligenceCollect;
	public static event OnSword1Used onSword1Used;
	public static event OnSword2Used onSword2Used;
	public static event OnSword3Used onSword3Used;
	public static event OnSword4Used onSword4Used;
	public static event OnSword5Used onSword5Used;
	public static event OnRanged1Used onRanged1Used;
	public static event OnRanged2Used onRanged2Used;
	public static event OnRanged3Used onRanged3Used;
	public static event OnRanged4Used onRanged4Used;
	public static event OnRanged5Used onRanged5Used;
	public static event OnSkill1Used onSkill1Used;
	public static event OnSkill2Used onSkill2Used;
	public static event OnSkill3Used onSkill3Used;
	public static event OnSkill4Used onSkill4Used;
	public static event OnSkill5Used onSkill5Used;
	public static event OnSkill6Used onSkill6Used;
	public static event OnDodgeUsed onDodgeUsed;
	public static event OnAttackDodged onAttackDodged;
	public static event OnAttackEvaded onAttackEvaded;
	public static event OnChestOpened onChestOpened;
	public static event OnKeyCollected onKeyCollected;
	public static event OnGoldCollected onGoldCollected;
	public static event OnLevelUp onLevelUp;
	public static event OnDying onDying;
	public static event OnDamageTaken onDamageTaken;
	#endregion


	/// <summary>
	/// Derived from timesCompletedAllMissions as 1 + 0.2 per completion. It is recomputed in
	/// LoadStats and CompletedAllMissions and is never saved on its own.
	/// </summary>
	public static float missionMultiplier = 1f;
	/// <summary>
	/// Saved under "cam". Feeds missionMultiplier.
	/// </summary>
	public static int timesCompletedAllMissions;
	/// <summary>
	/// Total kills across every enemy type. Kills made through the hole are included here as well
	/// as in enemiesKilledHole.
	/// </summary>
	public static int enemiesKilled = 0;
	/// <summary>
	/// A subset of enemiesKilled. EnemyKillHole increments both counters.
	/// </summary>
	public static int enemiesKilledHole = 0;
	public static int skeletonsKilled = 0;
	public static int eliteSkeletonsKilled = 0;
	public static int minibossSkeletonsKilled = 0;
	public static int thievesKilled = 0;
	public static int eliteThievesKilled = 0;
	public static int minibossThievesKilled = 0;
	public static int knightsKilled = 0;
	public static int eliteKnightsKilled = 0;
	public static int minibossKnightsKilled = 0;
	public static int meleeGladiatorsKilled = 0;
	public static int eliteMeleeGladiatorsKilled = 0;
	public static int minibossMeleeGladiatorsKilled = 0;
	public static int rangedGladiatorsKilled = 0;
	public static int eliteRangedGladiatorsKilled = 0;
	public static int minibossRangedGladiatorsKilled = 0;
	public static int mutantGladiatorsKilled = 0;
	public static int eliteMutantGladiatorsKilled = 0;
	public static int minibossMutantGladiatorsKilled = 0;
	public static int necromancersKilled = 0;
	public static int eliteNecromancersKilled = 0;
	public static int minibossNecromancersKilled = 0;
	public static int toughSkeletonsKilled = 0;
	public static int eliteToughSkeletonsKilled = 0;
	public static int minibossToughSkeletonsKilled = 0;
	/// <summary>
	/// Incremented for every call to BossKilled, including a boss type that none of the three
	/// per-boss dictionaries handles.
	/// </summary>
	public static int bossesKilled = 0;

	/// <summary>
	/// The three boss dictionaries map a boss difficulty to its kill count. They stay null until
	/// LoadStats builds them, and each holds only difficulties with at least one kill.
	/// </summary>
	public static Dictionary<int,int> gummyKilled;
	public static Dictionary<int,int> iceKingKilled;
	public static Dictionary<int,int> keeOthKilled;

	/// <summary>
	/// Only FloorBeaten increments this. Peaceful and cleared floors go to their own counters
	/// instead, so the three totals never overlap.
	/// </summary>
	public static int floorsBeatenRegular = 0;
	public static int floorsBeatenCleared= 0;
	public static int floorsBeatenPeaceful= 0;
	/// <summary>
	/// Per-biome counts filled by BeatenFloorType for floor types 2, 0 and 1. Any of the three
	/// floor-beaten methods can increment them.
	/// </summary>
	public static int lavaFloorBeaten= 0;
	public static int dungeonFloorBeaten= 0;
	public static int junkyardFloorBeaten= 0;
	/// <summary>
	/// Total of every power-up collected. A power-up whose type has no case in PowerUpTypeCollected
	/// still counts here.
	/// </summary>
	public static int powerUpsCollected = 0;
	public static int powerUpBrutalityCollected = 0;
	public static int powerUpFireOrbCollected = 0;
	public static int powerUpSprintCollected = 0;
	public static int powerUpLightningStrikeCollected = 0;
	public static int powerUpFuryCollected = 0;
	public static int powerUpTankCollected = 0;
	public static int powerUpVampirismCollected = 0;
	public static int powerUpRuthlessnessCollected = 0;
	public static int powerUpReflectCollected = 0;
	public static int powerUpBerserkCollected = 0;
	public static int powerUpDexteryCollected = 0;
	public static int powerUpVigorCollected = 0;
	public static int powerUpIntelligenceCollected = 0;
	/// <summary>
	/// Melee weapon counters for weapon ids 100 to 104, in that order.
	/// </summary>
	public static int sword1Used = 0;
	public static int sword2Used = 0;
	public static int sword3Used = 0;
	public static int sword4Used = 0;
	public static int sword5Used = 0;
	/// <summary>
	/// Counts weapon id -1. It has no matching event. ranged1Used to ranged5Used follow ids 200 to
	/// 204.
	/// </summary>
	public static int ranged0Used = 0;
	public static int ranged1Used = 0;
	public static int ranged2Used = 0;
	public static int ranged3Used = 0;
	public static int ranged4Used = 0;
	public static int ranged5Used = 0;
	/// <summary>
	/// Counts skill id 0, which has no matching event. skill1Used to skill6Used follow the specific
	/// ids listed in SkillUsed.
	/// </summary>
	public static int skill0Used = 0;
	public static int skill1Used = 0;
	public static int skill2Used = 0;
	public static int skill3Used = 0;
	public static int skill4Used = 0;
	public static int skill5Used = 0;
	public static int skill6Used = 0;
	public static int potionsUsed = 0;
	public static int dodgesUsed = 0;
	public static int attacksDodged = 0;
	public static int attacksEvaded= 0;
	public static int chestsOpened = 0;
	public static int keysCollected= 0;
	public static int goldCollected= 0;
	public static int timesLeveledUp= 0;
	public static int timesDied= 0;
	/// <summary>
	/// Sum of every damage value passed to DamageTaken, saved as a float under "tdt".
	/// </summary>
	public static float totalDamageTaken;
	/// <summary>
	/// Sum of every timeSpentOnLevel passed to LevelEnded, whether the level was won or lost.
	/// </summary>
	public static float totalTimePlayed = 0;
	/// <summary>
	/// Best (lowest) winning time per floor number. LoadStats rebuilds it and LevelEnded updates
	/// it.
	/// </summary>
	public static Dictionary<int,float> timePerFloor;
	/// <summary>
	/// The four fields below hold all-time peaks. Gold and keys track the live PlayerStats values;
	/// the power-up, chest and floor records are per-run bests that RunEnded writes.
	/// </summary>
	public static int maxGoldReached;
	public static int maxKeysReached;
	public static int maxPowerUpsReached;
	public static int maxChestsOpened;
	public static int maxFloorsBeatenInARow;
	/// <summary>
	/// Per-run tallies that are never saved. RunStarted zeroes them and RunEnded compares them
	/// against the saved records.
	/// </summary>
	private static int currentRunPowerUps = 0;
	private static int currentRunChestsOpened = 0;
	private static int currentRunFloorsBeaten = 0;

	/// <summary>
	/// Loads all the stats. Used mainly at the MainMenu.
	/// </summary>
	public static void LoadStats()
	{
		// Every key is the slot prefix plus a fixed suffix. A key never written for this slot
		// reads as 0, so a fresh slot loads with all counters at zero.
		timesCompletedAllMissions = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"cam",0);
		// Example: 3 completions give 1 + 3 × 0.2 = 1.6.
		missionMultiplier = 1f + (float)timesCompletedAllMissions*0.2f;
		enemiesKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ek",0);
		enemiesKilledHole = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekh",0);
		skeletonsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"eks",0);
		eliteSkeletonsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekes",0);
		minibossSkeletonsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekmbs",0);
		thievesKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekt",0);
		eliteThievesKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"eket",0);
		minibossThievesKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekmbt",0);
		knightsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekk",0);
		eliteKnightsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekek",0);
		minibossKnightsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekmbk",0);
		meleeGladiatorsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekw1",0);
		eliteMeleeGladiatorsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekew1",0);
		minibossMeleeGladiatorsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekmbw1",0);
		rangedGladiatorsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekw2",0);
		eliteRangedGladiatorsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekew2",0);
		minibossRangedGladiatorsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekmbw2",0);
		mutantGladiatorsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekw3",0);
		eliteMutantGladiatorsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekew3",0);
		minibossMutantGladiatorsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekmbw3",0);
		necromancersKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekn",0);
		eliteNecromancersKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"eken",0);
		minibossNecromancersKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekmbn",0);
		toughSkeletonsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekts",0);
		eliteToughSkeletonsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekets",0);
		minibossToughSkeletonsKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ekmbts",0);
		bossesKilled = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"bk",0);

		// Each dictionary is replaced with a new one here, so calling LoadStats again discards any
		// in-memory entries and keeps only what was saved.
		gummyKilled = new Dictionary<int,int>();

		// The loop bound is the highest boss difficulty recorded for this boss, which is loaded
		// too. Entries that read as 0 are skipped, so the dictionary only holds difficulties that
		// have at least one kill.
		int keysAmount = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mgl",0);
		// Writes the loaded bound to the Unity console. The value is not used for anything else.
		MonoBehaviour.print(keysAmount);
		// The bound is inclusive because BossKilled stores the highest difficulty itself, not a
		// count. If "mgl" is 2, the loop reads difficulties 0, 1 and 2.
		for(int index=0;index<=keysAmount;index++)
		{
			// Reads the key twice, once to test and once to store. The loop index is unique, so
			// Add never meets a duplicate key.
			if(PlayerPrefs.GetInt(PlayerStats.playerSlotString+"bgk"+index,0) == 0)
				continue;
			
			gummyKilled.Add(index,PlayerPrefs.GetInt(PlayerStats.playerSlotString+"bgk"+index,0));
		}
		iceKingKilled = new Dictionary<int,int>();
		// Same scheme as for gummyKilled, using the "mikl" bound and the "bikk" per-difficulty
		// keys.
		keysAmount = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mikl",0);
		for(int index=0;index<=keysAmount;index++)
		{
			if(PlayerPrefs.GetInt(PlayerStats.playerSlotString+"bikk"+index,0) == 0)
				continue;
			
			iceKingKilled.Add(index,PlayerPrefs.GetInt(PlayerStats.playerSlotString+"bikk"+index,0));
		}
		keeOthKilled = new Dictionary<int,int>();
		// Same scheme again, using the "mkol" bound and the "bkok" per-difficulty keys.
		keysAmount = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mkol",0);
		for(int index=0;index<=keysAmount;index++)
		{
			if(PlayerPrefs.GetInt(PlayerStats.playerSlotString+"bkok"+index,0) == 0)
				continue;
			
			keeOthKilled.Add(index,PlayerPrefs.GetInt(PlayerStats.playerSlotString+"bkok"+index,0));
		}

		// The three kind totals are followed by the per-biome counts under "fbl", "fbd" and "fbj".
		floorsBeatenRegular = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"fbr",0);
		floorsBeatenCleared = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"fbc",0);
		floorsBeatenPeaceful = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"fbp",0);
		lavaFloorBeaten = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"fbl",0);
		dungeonFloorBeaten = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"fbd",0);
		junkyardFloorBeaten = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"fbj",0);
		powerUpsCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"puc",0);
		powerUpBrutalityCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"pubrc",0);
		powerUpFireOrbCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"pufic",0);
		powerUpSprintCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"puspc",0);
		powerUpLightningStrikeCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"pulic",0);
		powerUpFuryCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"pufuc",0);
		powerUpTankCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"putac",0);
		powerUpVampirismCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"puvac",0);
		powerUpRuthlessnessCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"puruc",0);
		powerUpReflectCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"purec",0);
		powerUpBerserkCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"pubec",0);
		powerUpDexteryCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"pudec",0);
		powerUpVigorCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"puvic",0);
		powerUpIntelligenceCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"puinc",0);
		sword1Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mw1u",0);
		sword2Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mw2u",0);
		sword3Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mw3u",0);
		sword4Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mw4u",0);
		sword5Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mw5u",0);
		ranged0Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"rw0u",0);
		ranged1Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"rw1u",0);
		ranged2Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"rw2u",0);
		ranged3Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"rw3u",0);
		ranged4Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"rw4u",0);
		ranged5Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"rw5u",0);
		skill0Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"sk0u",0);
		skill1Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"sk1u",0);
		skill2Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"sk2u",0);
		skill3Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"sk3u",0);
		skill4Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"sk4u",0);
		skill5Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"sk5u",0);
		skill6Used = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"sk6u",0);
		// Potions are saved only after the one-frame check in PotionUsed, so this holds the last
		// count that survived that check.
		potionsUsed = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"pou",0);
		dodgesUsed = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"dou",0);
		attacksDodged = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"atd",0);
		attacksEvaded = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"ate",0);
		chestsOpened = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"cho",0);
		keysCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"kec",0);
		goldCollected = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"goc",0);
		timesLeveledUp = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"lup",0);
		timesDied = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"dead",0);
		totalDamageTaken = PlayerPrefs.GetFloat(PlayerStats.playerSlotString+"tdt",0f);
		totalTimePlayed = PlayerPrefs.GetFloat(PlayerStats.playerSlotString+"ttp",0f);
		timePerFloor = new Dictionary<int, float>();

		//Better to just allocate the memory that is actually going to be used instead of using the totalFloorsBeaten to make the array
		// Every floor won lies below the deepest floor reached, which is the bound.
		keysAmount = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"dd",1);
		// Unlike the boss loops, this bound is exclusive and defaults to 1. On a slot with no "dd"
		// key, only floor 0 is checked.
		for(int index=0;index<keysAmount;index++)
		{
			// A stored best time of exactly 0 is treated as missing and skipped, so a zero time
			// passed to LevelEnded would not come back after a reload.
			if(PlayerPrefs.GetFloat(PlayerStats.playerSlotString+"tpf"+index,0f) == 0f)
				continue;
			
			timePerFloor.Add(index,PlayerPrefs.GetFloat(PlayerStats.playerSlotString+"tpf"+index,0));
		}
		// The peaks are loaded last. RunEnded, KeyCollected and GoldCollected compare against
		// them, so they must be loaded before a run starts for those comparisons to match the
		// save.
		maxGoldReached = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mgr",0);
		maxKeysReached = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mkr",0);
		maxPowerUpsReached = PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mpur",0);
		maxChestsOpened =  PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mco",0);
		maxFloorsBeatenInARow =  PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mfbr",0);
	}

	/// <summary>
	/// Resets the current run stats count.
	/// </summary>
	public static void RunStarted()
	{
		// Only the per-run tallies are reset. Lifetime counters keep accumulating, and no event is
		// raised.
		currentRunPowerUps = 0;
		currentRunChestsOpened = 0;
		currentRunFloorsBeaten = 0;
	}

	/// <summary>
	/// Checks to see if the current run has beaten some stats.
	/// </summary>
	public static void RunEnded()
	{
		// Strictly greater, so a run that only ties a record neither rewrites PlayerPrefs nor
		// changes the field. Example: with a record of 8 power-ups, a run of 8 leaves it alone and
		// a run of 9 saves 9.
		if(currentRunPowerUps>maxPowerUpsReached)
		{
			maxPowerUpsReached = currentRunPowerUps;
			PlayerPrefs.SetInt(PlayerStats.playerSlotString+"mpur",maxPowerUpsReached);
		}
		if(currentRunChestsOpened>maxChestsOpened)
		{
			maxChestsOpened = currentRunChestsOpened;
			PlayerPrefs.SetInt(PlayerStats.playerSlotString+"mco",maxChestsOpened);
		}
		if(currentRunFloorsBeaten>maxFloorsBeatenInARow)
		{
			maxFloorsBeatenInARow = currentRunFloorsBeaten;
			PlayerPrefs.SetInt(PlayerStats.playerSlotString+"mfbr",maxFloorsBeatenInARow);
		}
		// Raised after the record checks, so handlers see the updated maxima. The per-run tallies
		// are not cleared here and keep their values until the next RunStarted.
		if(onRunEnded!=null)
			onRunEnded();
	}

	/// <summary>
	/// Completeds all missions.
	/// </summary>
	public static void CompletedAllMissions()
	{
		// Each call raises the multiplier by 0.2 and saves the new count. The multiplier is then
		// rebuilt from that count on load.
		timesCompletedAllMissions++;
		missionMultiplier = 1f + (float)timesCompletedAllMissions*0.2f;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"cam",timesCompletedAllMissions);
	}

	/// <summary>
	/// Enemy added to the total enemies killed 
	/// </summary>
	public static void EnemyKilled(HealthHandler.CharacterType enemyType)
	{
		// A plain kill: type counter, then the overall total, through the shared EnemyKill.
		EnemyKill(enemyType);
	}

	/// <summary>
	/// Enemy added to the total enemies killed via the hole
	/// </summary>
	public static void EnemyKillHole(HealthHandler.CharacterType enemyType)
	{
		// EnemyKill runs first, so a hole kill raises the per-type event and onEnemyKilled before
		// onEnemyKilledHole, and it is counted in both totals.
		EnemyKill(enemyType);
		enemiesKilledHole++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekh",enemiesKilledHole);
		if(onEnemyKilledHole!=null)
			onEnemyKilledHole();
	}

	/// <summary>
	/// Shared kill path. The type-specific counter and event come before the overall total and
	/// onEnemyKilled.
	/// </summary>
	private static void EnemyKill(HealthHandler.CharacterType enemyType)
	{
		EnemyTypeKilled(enemyType);
		enemiesKilled++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ek",enemiesKilled);
		if(onEnemyKilled!=null)
			onEnemyKilled();
	}

	private static void EnemyTypeKilled(HealthHandler.CharacterType enemyType)
	{
		// Covers the regular, elite and miniboss forms of eight enemy families. Any other
		// CharacterType, bosses included, matches no case, so it adds no type count while
		// EnemyKill still counts it in the total.
		switch(enemyType)
		{
			case HealthHandler.CharacterType.EliteKnight:
				eliteKnightsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekek",eliteKnightsKilled);
				if(onKnightKilledElite!=null)
					onKnightKilledElite();
				break;
			case HealthHandler.CharacterType.EliteMeleeGladiator:
				eliteMeleeGladiatorsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekew1",eliteMeleeGladiatorsKilled);
				if(onMeleeGladiatorKilledElite!=null)
					onMeleeGladiatorKilledElite();
				break;
			case HealthHandler.CharacterType.EliteMutantGladiator:
				eliteMutantGladiatorsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekew3",eliteMutantGladiatorsKilled);
				if(onMutantGladiatorKilledElite!=null)
					onMutantGladiatorKilledElite();
				break;
			case HealthHandler.CharacterType.EliteNecromancer:
				eliteNecromancersKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"eken",eliteNecromancersKilled);
				if(onNecromancerKilledElite!=null)
					onNecromancerKilledElite();
				break;
			case HealthHandler.CharacterType.EliteRangedGladiator:
				eliteRangedGladiatorsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekew2",eliteRangedGladiatorsKilled);
				if(onRangedGladiatorKilledElite!=null)
					onRangedGladiatorKilledElite();
				break;
			case HealthHandler.CharacterType.EliteSkeleton:
				eliteSkeletonsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekes",eliteSkeletonsKilled);
				if(onSkeletonKilledElite!=null)
					onSkeletonKilledElite();
				break;
			case HealthHandler.CharacterType.EliteThief:
				eliteThievesKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"eket",eliteThievesKilled);
				if(onThiefKilledElite!=null)
					onThiefKilledElite();
				break;
			case HealthHandler.CharacterType.EliteToughSkeleton:
				eliteToughSkeletonsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekets",eliteToughSkeletonsKilled);
				if(onToughSkeletonKilledElite!=null)
					onToughSkeletonKilledElite();
				break;
			case HealthHandler.CharacterType.Knight:
				knightsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekk",knightsKilled);
				if(onKnightKilled!=null)
					onKnightKilled();
				break;
			case HealthHandler.CharacterType.MeleeGladiator:
				meleeGladiatorsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekw1",meleeGladiatorsKilled);
				if(onMeleeGladiatorKilled!=null)
					onMeleeGladiatorKilled();
				break;
			case HealthHandler.CharacterType.MutantGladiator:
				mutantGladiatorsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekw3",mutantGladiatorsKilled);
				if(onMutantGladiatorKilled!=null)
					onMutantGladiatorKilled();
				break;
			case HealthHandler.CharacterType.Necromancer:
				necromancersKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekn",necromancersKilled);
				if(onNecromancerKilled!=null)
					onNecromancerKilled();
				break;
			case HealthHandler.CharacterType.RangedGladiator:
				rangedGladiatorsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekw2",rangedGladiatorsKilled);
				if(onRangedGladiatorKilled!=null)
					onRangedGladiatorKilled();
				break;
			case HealthHandler.CharacterType.Skeleton:
				skeletonsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"eks",skeletonsKilled);
				if(onSkeletonKilled!=null)
					onSkeletonKilled();
				break;
			case HealthHandler.CharacterType.Thief:
				thievesKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekt",thievesKilled);
				if(onThiefKilled!=null)
					onThiefKilled();
				break;
			case HealthHandler.CharacterType.ToughSkeleton:
				toughSkeletonsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekts",toughSkeletonsKilled);
				if(onToughSkeletonKilled!=null)
					onToughSkeletonKilled();
				break;
			case HealthHandler.CharacterType.MinibossKnight:
				minibossKnightsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekmbk",minibossKnightsKilled);
				if(onKnightKilledMiniboss!=null)
					onKnightKilledMiniboss();
				break;
			case HealthHandler.CharacterType.MinibossMeleeGladiator:
				minibossMeleeGladiatorsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekmbw1",minibossMeleeGladiatorsKilled);
				if(onMeleeGladiatorKilledMiniboss!=null)
					onMeleeGladiatorKilledMiniboss();
				break;
			case HealthHandler.CharacterType.MinibossMutantGladiator:
				minibossMutantGladiatorsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekmbw3",minibossMutantGladiatorsKilled);
				if(onMutantGladiatorKilledMiniboss!=null)
					onMutantGladiatorKilledMiniboss();
				break;
			case HealthHandler.CharacterType.MinibossNecromancer:
				minibossNecromancersKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekmbn",minibossNecromancersKilled);
				if(onNecromancerKilledMiniboss!=null)
					onNecromancerKilledMiniboss();
				break;
			case HealthHandler.CharacterType.MinibossRangedGladiator:
				minibossRangedGladiatorsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekmbw2",minibossRangedGladiatorsKilled);
				if(onRangedGladiatorKilledMiniboss!=null)
					onRangedGladiatorKilledMiniboss();
				break;
			case HealthHandler.CharacterType.MinibossSkeleton:
				minibossSkeletonsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekmbs",minibossSkeletonsKilled);
				if(onSkeletonKilledMiniboss!=null)
					onSkeletonKilledMiniboss();
				break;
			case HealthHandler.CharacterType.MinibossThief:
				minibossThievesKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekmbt",minibossThievesKilled);
				if(onThiefKilledMiniboss!=null)
					onThiefKilledMiniboss();
				break;
			case HealthHandler.CharacterType.MinibossToughSkeleton:
				minibossToughSkeletonsKilled++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ekmbts",minibossToughSkeletonsKilled);
				if(onToughSkeletonKilledMiniboss!=null)
					onToughSkeletonKilledMiniboss();
				break;
		}
	}
	/// <summary>
	/// Boss killed- type is used to check the kind of boss
	/// </summary>
	/// <param name="bossType">Boss type.</param>
	public static void BossKilled(HealthHandler.CharacterType bossType, int bossDifficulty)
	{
		// The overall boss count and onBossKilled happen first and for any bossType. The switch
		// below handles only the three named bosses.
		BossKilled();
		switch(bossType)
		{
			case HealthHandler.CharacterType.BossGummy:
				// Checks for the key before adding, so a repeat kill at the same difficulty
				// increments the count instead of throwing on a duplicate key. This needs
				// LoadStats to have created the dictionary.
				if(gummyKilled.ContainsKey(bossDifficulty))
				{
					gummyKilled[bossDifficulty]++;
				}
				else
				{
					gummyKilled.Add(bossDifficulty,1);
				}
				// The count is saved per difficulty. Example: a second kill at difficulty 3 writes
				// 2 under the "bgk3" suffix.
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"bgk"+bossDifficulty,gummyKilled[bossDifficulty]);
				// The highest difficulty seen is kept only in PlayerPrefs, with no field.
				// LoadStats uses it as the inclusive loop bound, so raising it here makes the new
				// difficulty reload.
				if(bossDifficulty>PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mgl",0))
					PlayerPrefs.SetInt(PlayerStats.playerSlotString+"mgl",bossDifficulty);
				
				if(onGummyKilled!=null)
					onGummyKilled();
			break;
			case HealthHandler.CharacterType.BossIceKing:
				// Same bookkeeping as the first boss, using the "bikk" and "mikl" keys.
				if(iceKingKilled.ContainsKey(bossDifficulty))
				{
					iceKingKilled[bossDifficulty]++;
				}
				else
				{
					iceKingKilled.Add(bossDifficulty,1);
				}
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"bikk"+bossDifficulty,iceKingKilled[bossDifficulty]);
				if(bossDifficulty>PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mikl",0))
					PlayerPrefs.SetInt(PlayerStats.playerSlotString+"mikl",bossDifficulty);
				
				if(onIceKingKilled!=null)
					onIceKingKilled();
				break;
			case HealthHandler.CharacterType.BossKeeOth:
				// Same bookkeeping again, using the "bkok" and "mkol" keys.
				if(keeOthKilled.ContainsKey(bossDifficulty))
				{
					keeOthKilled[bossDifficulty]++;
				}
				else
				{
					keeOthKilled.Add(bossDifficulty,1);
				}
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"bkok"+bossDifficulty,keeOthKilled[bossDifficulty]);
				if(bossDifficulty>PlayerPrefs.GetInt(PlayerStats.playerSlotString+"mkol",0))
					PlayerPrefs.SetInt(PlayerStats.playerSlotString+"mkol",bossDifficulty);

				if(onKeeOthKilled!=null)
					onKeeOthKilled();
				break;
		}
	}

	/// <summary>
	/// Increments and saves the all-boss total. The public overload calls it before branching on
	/// type.
	/// </summary>
	private static void BossKilled()
	{
		bossesKilled++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"bk",bossesKilled);
		if(onBossKilled!=null)
			onBossKilled();
	}

	/// <summary>
	/// Floor added to the total floors beaten
	/// </summary>
	public static void FloorBeaten(int floorType)
	{
		// BeatenFloorType runs first, so the biome event and the per-run floor tally come before
		// the regular total and onFloorBeaten.
		BeatenFloorType(floorType);
		floorsBeatenRegular++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"fbr",floorsBeatenRegular);
		if(onFloorBeaten!=null)
			onFloorBeaten();

	}
	
	/// <summary>
	/// Floor added to the total floors beaten peacefully
	/// </summary>
	public static void PeacefulFloorBeaten(int floorType)
	{
		// Same path as FloorBeaten, except the kind counter is floorsBeatenPeaceful.
		BeatenFloorType(floorType);
		floorsBeatenPeaceful++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"fbp",floorsBeatenPeaceful);
		if(onFloorBeatenPeaceful!=null)
			onFloorBeatenPeaceful();
	}
	
	/// <summary>
	/// Floor added to the total floors beaten cleared of all enemies
	/// </summary>
	public static void ClearedFloorBeaten(int floorType)
	{
		// Same path as FloorBeaten, except the kind counter is floorsBeatenCleared.
		BeatenFloorType(floorType);
		floorsBeatenCleared++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"fbc",floorsBeatenCleared);
		if(onFloorBeatenCleared!=null)
			onFloorBeatenCleared();
	}

	/// <summary>
	/// Called per level for wins and losses alike. Time played always accumulates, but only a
	/// victory can set a best time for that floor.
	/// </summary>
	public static void LevelEnded(int floor,float timeSpentOnLevel, bool victory)
	{
		totalTimePlayed += timeSpentOnLevel;
		PlayerPrefs.SetFloat(PlayerStats.playerSlotString+"ttp",totalTimePlayed);
		//Best time for Floor X
		if(victory)
		{
			// Keeps the smaller time. Example: a stored 95.0 and a new 80.5 store 80.5, while a
			// new 120.0 keeps 95.0. This needs LoadStats to have created timePerFloor.
			if(timePerFloor.ContainsKey(floor))
			{
				if(timePerFloor[floor]>timeSpentOnLevel)
					timePerFloor[floor] = timeSpentOnLevel;
			}
			else
			{
				timePerFloor.Add(floor,timeSpentOnLevel);
			}
			// Written after every victory even when the best time did not change, so the saved
			// value always matches the dictionary.
			PlayerPrefs.SetFloat(PlayerStats.playerSlotString+"tpf"+floor,timePerFloor[floor]);
		}
	}

	private static void BeatenFloorType(int floorType)
	{
		// Floor types 0, 1 and 2 map to the dungeon, junkyard and lava counters. Any other value
		// updates no biome counter.
		switch(floorType)
		{
			case 0:
				dungeonFloorBeaten++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"fbd",dungeonFloorBeaten);
				if(onDungeonFloorBeaten!=null)
					onDungeonFloorBeaten();
				break;
			case 1:
				junkyardFloorBeaten++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"fbj",junkyardFloorBeaten);
				if(onJunkyardFloorBeaten!=null)
					onJunkyardFloorBeaten();
				break;
			case 2:
				lavaFloorBeaten++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"fbl",lavaFloorBeaten);
				if(onLavaFloorBeaten!=null)
					onLavaFloorBeaten();
				break;
		}
		// Outside the switch, so every beaten floor adds to the run tally whatever its type.
		// RunEnded compares this tally with maxFloorsBeatenInARow.
		currentRunFloorsBeaten++;
	}

	/// <summary>
	/// Potion added to the total potion used
	/// </summary>
	public static IEnumerator PotionUsed()
	{
		// An iterator, so nothing below runs until it is stepped, for example with StartCoroutine.
		// The snapshot is taken before the increment so that a refund within the same frame can
		// cancel the use.
		int tempPotionsUsed = potionsUsed;
		potionsUsed++;

		// Waits one frame so that PotionRefunded has a chance to undo the increment before
		// anything is saved or announced.
		yield return null;

		// Example: with 5 used, the count becomes 6 and the snapshot is 5. After a refund it is
		// back to 5, equal to the snapshot, so nothing is saved and no event fires. Without a
		// refund, 6 is saved.
		if(tempPotionsUsed!=potionsUsed)
		{
			PlayerPrefs.SetInt(PlayerStats.playerSlotString+"pou",potionsUsed);

			if(onPotionUsed!=null)
				onPotionUsed();
		}
	}

	public static void PotionRefunded()
	{
		// Only the in-memory count changes. Nothing is written here, so the lowered value reaches
		// PlayerPrefs only through a later PotionUsed save.
		potionsUsed--;
	}

	/// <summary>
	/// Powerup added to the total powerups collected based on type
	/// </summary>
	public static void PowerUpCollected(PowerUpHandler.PowerUpList powerUpType)
	{
		// The run tally and the lifetime total rise for every call. The type switch then adds the
		// type-specific count, and onPowerUpCollect fires after the type event.
		currentRunPowerUps++;
		powerUpsCollected++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"puc",powerUpsCollected);
		PowerUpTypeCollected(powerUpType);
		if(onPowerUpCollect!=null)
			onPowerUpCollect();
	}

	private static void PowerUpTypeCollected(PowerUpHandler.PowerUpList powerUpType)
	{
		// One case per power-up type, each with its own counter, save key and event. A type with
		// no case still counts toward the totals in PowerUpCollected.
		switch(powerUpType)
		{
			case PowerUpHandler.PowerUpList.Berserk:
				powerUpBerserkCollected++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"pubec",powerUpBerserkCollected);
				if(onBerserkCollect!=null)
					onBerserkCollect();
				break;
			case PowerUpHandler.PowerUpList.Brutality:
				powerUpBrutalityCollected++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"pubrc",powerUpBrutalityCollected);
				if(onBrutalityCollect!=null)
					onBrutalityCollect();
				break;
			case PowerUpHandler.PowerUpList.Dextery:
				powerUpDexteryCollected++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"pudec",powerUpDexteryCollected);
				if(onDexteryCollect!=null)
					onDexteryCollect();
				break;
			case PowerUpHandler.PowerUpList.FireOrb:
				powerUpFireOrbCollected++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"pufic",powerUpFireOrbCollected);
				if(onFireOrbCollect!=null)
					onFireOrbCollect();
				break;
			case PowerUpHandler.PowerUpList.Fury:
				powerUpFuryCollected++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"pufuc",powerUpFuryCollected);
				if(onFuryCollect!=null)
					onFuryCollect();
				break;
			case PowerUpHandler.PowerUpList.Intelligence:
				powerUpIntelligenceCollected++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"puinc",powerUpIntelligenceCollected);
				if(onIntelligenceCollect!=null)
					onIntelligenceCollect();
				break;
			case PowerUpHandler.PowerUpList.LightningStrike:
				powerUpLightningStrikeCollected++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"pulic",powerUpLightningStrikeCollected);
				if(onLightningStrikeCollect!=null)
					onLightningStrikeCollect();
				break;
			case PowerUpHandler.PowerUpList.Reflect:
				powerUpReflectCollected++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"purec",powerUpReflectCollected);
				if(onReflectCollect!=null)
					onReflectCollect();
				break;
			case PowerUpHandler.PowerUpList.Ruthlessness:
				powerUpRuthlessnessCollected++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"puruc",powerUpRuthlessnessCollected);
				if(onRuthlessnessCollect!=null)
					onRuthlessnessCollect();
				break;
			case PowerUpHandler.PowerUpList.Sprint:
				powerUpSprintCollected++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"puspc",powerUpSprintCollected);
				if(onSprintCollect!=null)
					onSprintCollect();
				break;
			case PowerUpHandler.PowerUpList.Tank:
				powerUpTankCollected++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"putac",powerUpTankCollected);
				if(onTankCollect!=null)
					onTankCollect();
				break;
			case PowerUpHandler.PowerUpList.Vampirism:
				powerUpVampirismCollected++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"puvac",powerUpVampirismCollected);
				if(onVampirismCollect!=null)
					onVampirismCollect();
				break;
			case PowerUpHandler.PowerUpList.Vigor:
				powerUpVigorCollected++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"puvic",powerUpVigorCollected);
				if(onVigorCollect!=null)
					onVigorCollect();
				break;
		}
	}

	/// <summary>
	/// Changes the weapons used.
	/// </summary>
	/// <param name="weapId">Weap identifier.</param>
	public static void WeaponUsed(int weapId)
	{
		// Weapon ids select the counter: 100 to 104 are the five swords, -1 and 200 to 204 are the
		// ranged counters. Any other id is ignored.
		switch (weapId) {
			case 100:
				sword1Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"mw1u",sword1Used);
				if(onSword1Used!=null)
					onSword1Used();
				break;
			case 101:
				sword2Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"mw2u",sword2Used);
				if(onSword2Used!=null)
					onSword2Used();
				break;
			case 102:
				sword3Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"mw3u",sword3Used);
				if(onSword3Used!=null)
					onSword3Used();
				break;
			case 103:
				sword4Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"mw4u",sword4Used);
				if(onSword4Used!=null)
					onSword4Used();
				break;
			case 104:
				sword5Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"mw5u",sword5Used);
				if(onSword5Used!=null)
					onSword5Used();
				break;

			// Id -1 is counted and saved but raises no event.
			case -1:
				ranged0Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rw0u",ranged0Used);
				break;

			// The ranged event numbers follow the counter names, so id 200 raises onRanged1Used.
			case 200:
				ranged1Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rw1u",ranged1Used);
				if(onRanged1Used!=null)
					onRanged1Used();
				break;
			case 201:
				ranged2Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rw2u",ranged2Used);
				if(onRanged2Used!=null)
					onRanged2Used();
				break;
			case 202:
				ranged3Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rw3u",ranged3Used);
				if(onRanged3Used!=null)
					onRanged3Used();
				break;
			case 203:
				ranged4Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rw4u",ranged4Used);
				if(onRanged4Used!=null)
					onRanged4Used();
				break;
			case 204:
				ranged5Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"rw5u",ranged5Used);
				if(onRanged5Used!=null)
					onRanged5Used();
				break;
		}
	}

	/// <summary>
	/// Changes the skills used.
	/// </summary>
	/// <param name="skillId">Skill identifier.</param>
	public static void SkillUsed(int skillId)
	{
		// Only the listed skill ids are tracked. Any other id changes nothing.
		switch (skillId) {
			// Id 0 is counted and saved but raises no event.
			case 0:
				skill0Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"sk0u",skill0Used);
				break;

			// The remaining ids map to skill1Used to skill6Used in ascending order, each with its
			// own event.
			case 10005:
				skill1Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"sk1u",skill1Used);
				if(onSkill1Used!=null)
					onSkill1Used();
				break;
			case 10016:
				skill2Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"sk2u",skill2Used);
				if(onSkill2Used!=null)
					onSkill2Used();
				break;
			case 10023:
				skill3Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"sk3u",skill3Used);
				if(onSkill3Used!=null)
					onSkill3Used();
				break;
			case 10035:
				skill4Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"sk4u",skill4Used);
				if(onSkill4Used!=null)
					onSkill4Used();
				break;
			case 10041:
				skill5Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"sk5u",skill5Used);
				if(onSkill5Used!=null)
					onSkill5Used();
				break;
			case 10054:
				skill6Used++;
				PlayerPrefs.SetInt(PlayerStats.playerSlotString+"sk6u",skill6Used);
				if(onSkill6Used!=null)
					onSkill6Used();
				break;
		}
	}

	/// <summary>
	/// Dodge used added to the total
	/// </summary>
	public static void DodgeUsed()
	{
		// Counts dodges the player performs. AttackDodged and AttackEvaded below count attacks
		// avoided, each under its own key.
		dodgesUsed++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"dou",dodgesUsed);
		if(onDodgeUsed!=null)
			onDodgeUsed();
	}

	/// <summary>
	/// Attack dodged added to the total
	/// </summary>
	public static void AttackDodged()
	{
		attacksDodged++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"atd",attacksDodged);
		if(onAttackDodged!=null)
			onAttackDodged();
	}

	/// <summary>
	/// Attack evaded added to the total
	/// </summary>
	public static void AttackEvaded()
	{
		attacksEvaded++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"ate",attacksEvaded);
		if(onAttackEvaded!=null)
			onAttackEvaded();
	}

	/// <summary>
	/// Chest opened added to the total
	/// </summary>
	public static void ChestOpened()
	{
		// Adds to both the lifetime count and the per-run tally. Only the lifetime count is saved
		// here; the per-run best is saved in RunEnded.
		chestsOpened++;
		currentRunChestsOpened++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"cho",chestsOpened);
		if(onChestOpened!=null)
			onChestOpened();
	}

	/// <summary>
	/// Key collected added to the total
	/// </summary>
	public static void KeyCollected()
	{
		keysCollected++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"kec",keysCollected);
		// The peak uses PlayerStats.playerKeys as it stands when this is called, so the new key
		// counts toward it only if that total was updated first.
		if(PlayerStats.playerKeys>maxKeysReached)
		{
			maxKeysReached = PlayerStats.playerKeys;
			PlayerPrefs.SetInt(PlayerStats.playerSlotString+"mkr",maxKeysReached);
		}
		if(onKeyCollected!=null)
			onKeyCollected();
	}

	/// <summary>
	/// Gold collected added to the total
	/// </summary>
	public static void GoldCollected(int quantity)
	{
		// Adds the whole quantity, and the same quantity is passed on to onGoldCollected.
		goldCollected += quantity;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"goc",goldCollected);
		// The peak is the live PlayerStats.playerGold, not goldCollected, so it records the most
		// gold held at once. As with keys, the held total must already include this pickup to
		// count it.
		if(PlayerStats.playerGold>maxGoldReached)
		{
			maxGoldReached = PlayerStats.playerGold;
			PlayerPrefs.SetInt(PlayerStats.playerSlotString+"mgr",maxGoldReached);
		}
		if(onGoldCollected!=null)
			onGoldCollected(quantity);
	}

	/// <summary>
	/// Leveled up added to the total
	/// </summary>
	public static void LeveledUp()
	{
		// Lifetime count only. No per-run or peak record is kept for level-ups.
		timesLeveledUp++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"lup",timesLeveledUp);
		if(onLevelUp!=null)
			onLevelUp();
	}

	/// <summary>
	/// Died added to the total
	/// </summary>
	public static void Died()
	{
		// Saves and raises onDying.
		timesDied++;
		PlayerPrefs.SetInt(PlayerStats.playerSlotString+"dead",timesDied);
		if(onDying!=null)
			onDying();
	}

	/// <summary>
	/// Damage taken added to the total
	/// </summary>
	public static void DamageTaken(float damage)
	{
		// Accumulated as a float and saved under "tdt". The handler receives the single hit's
		// damage, not the new total.
		totalDamageTaken += damage;
		PlayerPrefs.SetFloat(PlayerStats.playerSlotString+"tdt",totalDamageTaken);
		if(onDamageTaken!=null)
			onDamageTaken(damage);
		
	}
}
