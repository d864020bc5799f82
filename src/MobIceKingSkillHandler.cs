/*
 * Drives an ice boss with five skills in skillList: basic projectiles (0), a pull projectile (1),
 * minion summons (2), a freeze blast (3) and a projectile burst (4). Awake fills an object pool
 * per skill and copies each skill's stats into the pooled handlers. Start scales cooldowns by
 * bossLevel. CallAttack starts a cast coroutine that locks movement, plays the cast animation,
 * sound and hand particles, and starts the skill's cooldown. The Launch and Summon methods in the
 * Animation Events region do the actual spawning and aim at mobMover.TargetToLookAt, so they must
 * run while a cast has it set. OnTakeDamage switches on summons and the burst at health
 * thresholds, and a detection timer switches on freeze.
 */
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;
using System;

/// <summary>
/// Boss mob ice king skill handler.
/// </summary>

public class MobIceKingSkillHandler : MobBossSkillHandler
{
    #region Properties

    /// <summary>
    /// Spawn points: index 1 for basic shots, index 2 for pull shots, and indexes 0 and 1 in turn
    /// for burst shots.
    /// </summary>
    public Transform[] placeholderProjectiles;

    public ParticleHandler[] handParticles;

    /// <summary>
    /// Summon spawn points, used in order by SummonGunther and wrapped back to the first after the
    /// last.
    /// </summary>
    public Transform[] placeholderGunther;

    /// <summary>
    /// Pool of 12 projectiles shared by the basic attack and the burst; basicAttacksHandler is
    /// indexed the same way as basicAttacks.all.
    /// </summary>
    protected ObjectRecycler basicAttacks;

    protected MissileAttackHandler[] basicAttacksHandler;

    /// <summary>
    /// Chooses the next burst spawn point: false picks index 1, true picks index 0. It is flipped
    /// after every burst shot.
    /// </summary>
    private bool basicAttackOrder;

    /// <summary>
    /// Burst shots still to fire. RunBurst sets it from skillList[4].ticks and waits until
    /// LaunchBurst has counted it down to zero or below.
    /// </summary>
    private float numberOfAttacks;

    protected ObjectRecycler pullAttacks;

    protected MissileAttackHandler[] pullAttacksHandler;

    private int summonIndex;

    /// <summary>
    /// Both the summon pool size and the number of summons left. Each summon lowers it, and at zero
    /// the summon skill is switched off for good, because OnTakeDamage only switches it on when
    /// leaving stage 0.
    /// </summary>
    private int maxSummonedEnemies = 12;

    protected ObjectRecycler freezeAttacks;

    protected InstantAttackHandler[] freezeAttacksHandler;

    public IceKingEnemyDetector enemyDetector;

    /// <summary>
    /// The running FreezeTimer, kept so that a second EnemiesNearby call does not start another
    /// timer and EnemiesCleared can stop it.
    /// </summary>
    private Job detectNearbyEnemies;

    protected ObjectRecycler summonAttacks;

    /// <summary>
    /// Health stage: 0 at start, 1 below 75% health, 2 below 50%.
    /// </summary>
    private int stage;

    #endregion

    #region Inherited methods
    
	/// <summary>
	/// Awake this instance.
	/// Initializings all attack's types.
	/// </summary>
    private void Awake()
    {
        base.Awake();
        // Counts this boss in the global tally of living enemies.
        GlobalVars.enemiesAlive++;
        /*Basic attack*/
        basicAttacks = new ObjectRecycler();
        // Stats are written into every pooled handler once here, from skillList[0]; the radius
        // sets the size on all three axes.
        basicAttacks.CreatePool("_Projectiles", "IceKing-BasicAttack", skillList[0].prefabs[0], 12);
        basicAttacksHandler = new MissileAttackHandler[basicAttacks.all.Count];
        for (byte i = 0; i < basicAttacks.all.Count; i++)
        {
            basicAttacksHandler[i] = basicAttacks.all[i].GetComponent<MissileAttackHandler>();
            basicAttacksHandler[i].Damage = skillList[0].damage;
            basicAttacksHandler[i].Force = skillList[0].force;
            basicAttacksHandler[i].Speed = skillList[0].speed;
            basicAttacksHandler[i].Range = skillList[0].range;
            basicAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[0].radius, skillList[0].radius, skillList[0].radius);
            basicAttacksHandler[i].CasterHealthHandler = healthHandler;
            basicAttacksHandler[i].InitializeSounds(skillList[0]);
            if (skillList[0].debuffs != null)
            {
                basicAttacksHandler[i].DebuffList(skillList[0].debuffs);
            }
        }

        /*Pull attack*/
        pullAttacks = new ObjectRecycler();
        pullAttacks.CreatePool("_Projectiles", "IceKing-PullAttack", skillList[1].prefabs[0], 2);
        pullAttacksHandler = new MissileAttackHandler[pullAttacks.all.Count];
        for (byte i = 0; i < pullAttacks.all.Count; i++)
        {
            pullAttacksHandler[i] = pullAttacks.all[i].GetComponent<MissileAttackHandler>();
            pullAttacksHandler[i].Damage = skillList[1].damage;
            pullAttacksHandler[i].Force = skillList[1].force;
            pullAttacksHandler[i].Speed = skillList[1].speed;
            pullAttacksHandler[i].Range = skillList[1].range;
            pullAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[1].radius, skillList[1].radius, skillList[1].radius);
            // Pull projectiles are not removed on contact, unlike the basic ones.
            pullAttacksHandler[i].DestroyOnContact = false;
            pullAttacksHandler[i].CasterHealthHandler = healthHandler;
            pullAttacksHandler[i].InitializeSounds(skillList[1]);
            if (skillList[1].debuffs != null)
            {
                pullAttacksHandler[i].DebuffList(skillList[1].debuffs);
            }
        }

        /*Summon minions*/
        summonAttacks = new ObjectRecycler();
        // Summons get no handler setup, and the pool holds exactly as many as can ever be
        // summoned.
        summonAttacks.CreatePool("_Projectiles", "Summon-Gunther", skillList[2].prefabs[0], maxSummonedEnemies);


        /*Freeze*/
        freezeAttacks = new ObjectRecycler();
        freezeAttacks.CreatePool("_Projectiles", "IceKing-Freeze", skillList[3].prefabs[0], 2);
        freezeAttacksHandler = new InstantAttackHandler[freezeAttacks.all.Count];
        for (byte i = 0; i < freezeAttacks.all.Count; i++)
        {
            freezeAttacksHandler[i] = freezeAttacks.all[i].GetComponent<InstantAttackHandler>();
            freezeAttacksHandler[i].Damage = skillList[3].damage;
            freezeAttacksHandler[i].Force = skillList[3].force;
            // Freeze blasts get no speed or range; their duration is fixed at 4.
            freezeAttacksHandler[i].AttackHandlerDuration = 4;
            freezeAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[3].radius,
                                                                             skillList[3].radius,
                                                                             skillList[3].radius);
            freezeAttacksHandler[i].CasterHealthHandler = healthHandler;
            freezeAttacksHandler[i].InitializeSounds(skillList[3]);
            if (skillList[3].debuffs != null)
            {
                freezeAttacksHandler[i].DebuffList(skillList[3].debuffs);
            }
        }

		/*Initialize Enemy Detector*/
		enemyDetector.SkillHandler = this;

        // Lets each hit check whether the health stage should advance.
        healthHandler.onTakeDamage += OnTakeDamage;

    }
	/// <summary>
	/// Start this instance.
	/// Scales skill cooldowns with the boss level.
	/// </summary>
	protected override void Start()
    {
        // Dungeon-level intervals set before base.Start so the base class can read them when it works out
        // bossLevel.
        firstLevelInterval = 20;
        secondLevelInterval = 40;
        base.Start();

        // make mob use skills faster when difficulty level is increased
        skillList[0].cooldown *= (1 - mobCharHandler.cooldownScaling * bossLevel);
        skillList[3].cooldown *= (1 - mobCharHandler.cooldownScaling * bossLevel);
        // Freeze's timePerTicks is the delay FreezeTimer waits before enabling freeze, so that
        // delay also shrinks with the level.
        skillList[3].timePerTicks *= (1 - mobCharHandler.cooldownScaling * bossLevel);
        skillList[4].cooldown *= (1 - mobCharHandler.cooldownScaling * bossLevel);

        // set boss difficulty - shows indicator on healthbar
        gameObject.GetComponent<BossHealthHandler>().BossDifficulty = bossLevel;
    }

    #endregion

    #region Mob Boss Events

    protected override void OnTargetAcquired()
    {
        base.OnTargetAcquired();
        // Starts the pull skill's cooldown as soon as a target is found.
        StartCoroutine(TriggerCooldown(1, skillList[1].cooldown));
    }

    #endregion

    #region Mob Handler Events

    public override bool CallAttack(int atkIndex, Transform targetPosition)
    {
        // If the base class refuses, nothing starts and false is returned. An index with no case
        // still returns true without casting.
        if (!base.CallAttack(atkIndex, targetPosition))
        {
            return false;
        }

        switch (atkIndex)
        {
            case 0:
                StartCoroutine(RunBasicAttack());
                // Every cast stops following and faces the target; the Launch methods aim along
                // TargetToLookAt.
                mobMover.SetTargetToFollow = Vector3.zero;
                mobMover.TargetToLookAt = targetPosition;
                break;
            case 1:
                StartCoroutine(RunPullAttack());
                mobMover.SetTargetToFollow = Vector3.zero;
                mobMover.TargetToLookAt = targetPosition;
                break;
            case 2:
                StartCoroutine(RunSummonAttack());
                mobMover.SetTargetToFollow = Vector3.zero;
                mobMover.TargetToLookAt = targetPosition;
                break;
            case 3:
                StartCoroutine(RunFreezeAttack());
                mobMover.SetTargetToFollow = Vector3.zero;
                mobMover.TargetToLookAt = targetPosition;
                break;
            case 4:
                StartCoroutine(RunBurst());
                mobMover.SetTargetToFollow = Vector3.zero;
                mobMover.TargetToLookAt = targetPosition;
                break;
            default: break;
        }

        return true;
    }

    #endregion

    #region Attacks

    /// <summary>
    /// Basics the attack.Animation calls
    /// </summary>
    /// <returns>The attack.</returns>
    private IEnumerator RunBasicAttack()
    {
        inAction = true;

        //start hand particles
        foreach (ParticleHandler hand in handParticles)
        {
            hand.Play(true);
        }
        MasterAudio.PlaySound3DAtTransform("IceKing-Casting", myTransform);

        healthHandler.ApplyMovementLock();
        myAnimator.SetInteger("AttackType", 1);
        // Waiting one frame lets the animator begin its transition, so the next-state info on
        // layer 2 describes the attack clip.
        yield return null;
        float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
        // The cooldown is a multiple of the clip length: a 1.5 s clip with cooldown 2 gives 3 s.
        Job.Make(TriggerCooldown(0, waitTime * skillList[0].cooldown));
        myAnimator.SetInteger("AttackType", 0);
        yield return new WaitForSeconds(waitTime);
       
		healthHandler.RemoveMovementLock();
        // Clearing the look target closes the window in which LaunchBasicAttack can aim.
        mobMover.TargetToLookAt = null;

        //stop particles
        MasterAudio.FadeOutSoundGroupOfTransform(myTransform, "IceKing-Casting", 0.2f);
        foreach (ParticleHandler hand in handParticles)
        {
            hand.Stop(true);
        }

		inAction = false;
    }
    /// <summary>
    /// Pull attack.Animation calls
    /// </summary>
    /// <returns>The attack.</returns>
    private IEnumerator RunPullAttack()
    {
        inAction = true;

        //start hand particles
        foreach (ParticleHandler hand in handParticles)
        {
            hand.Play(true);
        }
        MasterAudio.PlaySound3DAtTransform("IceKing-Casting", myTransform);

        healthHandler.ApplyMovementLock();
        myAnimator.SetInteger("AttackType", 3);
        yield return null;
        float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
        // Pull's cooldown is also scaled by the clip length.
        Job.Make(TriggerCooldown(1, waitTime * skillList[1].cooldown));
        myAnimator.SetInteger("AttackType", 0);
        yield return new WaitForSeconds(waitTime);
        // After the pull ends, a global cooldown of 1 is started as well.
        Job.Make(TriggerGlobalCooldown(1));
        healthHandler.RemoveMovementLock();
        mobMover.TargetToLookAt = null;

        //stop particles
        MasterAudio.FadeOutSoundGroupOfTransform(myTransform, "IceKing-Casting", 0.2f);
        foreach (ParticleHandler hand in handParticles)
        {
            hand.Stop(true);
        }

        inAction = false;
    }

    /// <summary>
    /// Summoning attack.Animation calls
    /// </summary>
    /// <returns>The attack.</returns>
    private IEnumerator RunSummonAttack()
    {
        inAction = true;

        //start hand particles
        foreach (ParticleHandler hand in handParticles)
        {
            hand.Play(true);
        }
        MasterAudio.PlaySound3DAtTransform("IceKing-Casting", myTransform);

        healthHandler.ApplyMovementLock();
        myAnimator.SetInteger("AttackType", 4);
        yield return null;
        float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
        // Summon's cooldown is the plain skill value, not scaled by the clip length.
        Job.Make(TriggerCooldown(2, skillList[2].cooldown));
        myAnimator.SetInteger("AttackType", 0);
        yield return new WaitForSeconds(waitTime);

        healthHandler.RemoveMovementLock();
        mobMover.TargetToLookAt = null;

        //stop particles
        MasterAudio.FadeOutSoundGroupOfTransform(myTransform, "IceKing-Casting", 0.2f);
        foreach (ParticleHandler hand in handParticles)
        {
            hand.Stop(true);
        }

        inAction = false;
    }

    /// <summary>
    /// Freezeattack.Animation calls
    /// </summary>
    /// <returns>The attack.</returns>
    private IEnumerator RunFreezeAttack()
    {
        inAction = true;

        //start hand particles
        foreach (ParticleHandler hand in handParticles)
        {
            hand.Play(true);
        }
        MasterAudio.PlaySound3DAtTransform("IceKing-Casting", myTransform);

        //will not allow mob to move
        healthHandler.ApplyMovementLock();
        //applies rotation lock
        healthHandler.ApplyRotationLock();

        myAnimator.SetInteger("AttackType", 2);
        yield return null;
        float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;

        // Freeze's cooldown is the plain skill value, already scaled in Start.
        Job.Make(TriggerCooldown(3, skillList[3].cooldown));

        myAnimator.SetInteger("AttackType", 0);
        yield return new WaitForSeconds(waitTime);

        healthHandler.RemoveMovementLock();
        healthHandler.RemoveRotationLock();

        mobMover.TargetToLookAt = null;

       
		//stop particles
        MasterAudio.FadeOutSoundGroupOfTransform(myTransform, "IceKing-Casting", 0.2f);
        foreach (ParticleHandler hand in handParticles)
        {
            hand.Stop(true);
        }

        inAction = false;
    }

    /// <summary>
    /// Burst attack.Animation calls
    /// </summary>
    /// <returns>The attack.</returns>
    private IEnumerator RunBurst()
    {
        inAction = true;
        // Ticks is a float. A value of 3 fires three shots, and 2.5 also fires three (2.5 to 1.5
        // to 0.5 to -0.5). A value of 0 skips the wait.
        numberOfAttacks = skillList[4].ticks;

        //start hand particles
        foreach (ParticleHandler hand in handParticles)
        {
            hand.Play(true);
        }
        MasterAudio.PlaySound3DAtTransform("IceKing-Casting", myTransform);

        healthHandler.ApplyMovementLock();
        myAnimator.SetInteger("AttackType", 5);
        yield return null;
        float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;

        yield return new WaitForSeconds(waitTime);

        // AttackType stays at 5 until LaunchBurst has fired every shot. The check runs every 0.2
        // s, and the loop ends only through LaunchBurst calls or when Interrupted stops the
        // coroutine.
        while (numberOfAttacks > 0)
        {
            yield return new WaitForSeconds(0.2f);
        }
        // The burst cooldown starts only after the last shot.
        Job.Make(TriggerCooldown(4, skillList[4].cooldown));
        myAnimator.SetInteger("AttackType", 0);
        yield return new WaitForSeconds(0.2f);
        Job.Make(TriggerGlobalCooldown(1));

        healthHandler.RemoveMovementLock();
        mobMover.TargetToLookAt = null;

        //stop particles
        MasterAudio.FadeOutSoundGroupOfTransform(myTransform, "IceKing-Casting", 0.2f);
        foreach (ParticleHandler hand in handParticles)
        {
            hand.Stop(true);
        }

        inAction = false;
    }

    #endregion

    #region Animation Events
/// <summary>
/// Launchs the attack.Launch Basic attack
/// </summary>
    protected virtual void LaunchBasicAttack()
    {
        // do not call if mob is dead
        if (healthHandler.Dead)
        {
            return;
        }

        // A hit in progress also cancels this shot; the cast itself carries on.
        if (takingDamage)
        {
            return;
        }

        // The aim runs from the spawn point to the look target with the height removed, so the
        // shot travels level. TargetToLookAt is set only during a cast.
        Vector3 fireDir = (mobMover.TargetToLookAt.position - placeholderProjectiles[1].position);
        fireDir.y = 0;
        // The direction is written to the handler whose index heads availableObjects, just before
        // Spawn.
        basicAttacksHandler[basicAttacks.availableObjects[0]].Direction = fireDir.normalized;
        basicAttacks.Spawn(placeholderProjectiles[1].position, myTransform.rotation);
    }
    /// <summary>
    /// Launchs the attack.Launch Pull attack
    /// </summary>
    protected virtual void LaunchPullAttack()
    {
        // do not call if mob is dead
        if (healthHandler.Dead)
        {
            return;
        }

        if (takingDamage)
        {
            return;
        }
        // Aimed the same way as the basic shot, from spawn point 2.
        Vector3 fireDir = (mobMover.TargetToLookAt.position - placeholderProjectiles[2].position);
        fireDir.y = 0;
        pullAttacksHandler[pullAttacks.availableObjects[0]].Direction = fireDir.normalized;
        pullAttacks.Spawn(placeholderProjectiles[2].position, myTransform.rotation);
    }
    // Launches the Freeze attack
    private void LaunchFreeze()
    {
        // do not call if mob is dead
        if (healthHandler.Dead)
        {
            return;
        }

        if (takingDamage)
        {
            return;
        }

        // The freeze spawns on the boss itself rather than toward the target.
        freezeAttacks.Spawn(myTransform.position, myTransform.rotation);

		// flee from point target visible by us
		StartCoroutine(targetFinder.FleeFromPointTime((mobMover.TargetToLookAt.position), 15000, 4));

    }
    // Launch Burst Attack
    protected virtual void LaunchBurst()
    {
        // do not call if mob is dead
        if (healthHandler.Dead)
        {
            return;
        }

        if (takingDamage)
        {
            return;
        }
        int placeholderIndex = 0;
        if (basicAttackOrder)
        {
            placeholderIndex = 0;
        }
        else {
            placeholderIndex = 1;
        }
        // Only shots that pass the checks above count down, so a skipped shot leaves RunBurst
        // waiting for one more call.
        numberOfAttacks--;

        Vector3 fireDir = (mobMover.TargetToLookAt.position - placeholderProjectiles[placeholderIndex].position);
        fireDir.y = 0;
        basicAttacksHandler[basicAttacks.availableObjects[0]].Direction = fireDir.normalized;
        basicAttacks.Spawn(placeholderProjectiles[placeholderIndex].position, myTransform.rotation);
        // With the flip, shots alternate spawn points: the first comes from point 1, then 0, 1, 0.
        basicAttackOrder = !basicAttackOrder;
    }

    

    //method to summon gunthers
    protected virtual void SummonGunther()
    {
        // do not call if mob is dead
        if (healthHandler.Dead)
        {
            return;
        }

        // Unlike the launches, summoning has no taking-damage check.
        MasterAudio.PlaySound3DAtTransform("IceKing-Summon", myTransform);
        summonAttacks.Spawn(placeholderGunther[summonIndex].position, myTransform.rotation);
        summonIndex++;
        // With three spawn points the index runs 0, 1, 2, 0 while the budget falls from 12; the
        // twelfth summon switches the skill off.
        maxSummonedEnemies--;
        if (maxSummonedEnemies <= 0)
        {
            skillList[2].active = false;
        }
        if (summonIndex >= placeholderGunther.Length)
        {
            summonIndex = 0;
        }



    }
    protected void OnTakeDamage(float damage, bool isCritical)
    {
        // Stages only move forward. A single hit that drops health from 80% to 40% passes both
        // checks in turn, reaching stage 2 and switching on summon and burst together.
        if (stage == 0 && healthHandler.HealthPercentage < 0.75f)
        {
            stage++;
            skillList[2].active = true;
        }
        if (stage == 1 && healthHandler.HealthPercentage < 0.5f)
        {
            stage++;
            skillList[4].active = true;

        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Interrupteds this instance.
    /// </summary>
    protected override void Interrupted()
    {
        base.Interrupted();
        // Stopping all coroutines also ends any running cast and cuts short any TriggerCooldown
        // started here with StartCoroutine; the cast's locks, sound and particles end here.
        StopAllCoroutines();
        // The locks, sound and particles are released only when a cast was running. The rotation
        // lock is released even for casts that never applied it.
        if (inAction)
        {
            healthHandler.RemoveMovementLock();
            healthHandler.RemoveRotationLock();
            MasterAudio.FadeOutSoundGroupOfTransform(myTransform, "IceKing-Casting", 0.2f);
            foreach (ParticleHandler hand in handParticles)
            {
                hand.Stop(true);
            }
        }
        inAction = false;
		// Started after StopAllCoroutines, so this global cooldown is not cancelled along with the
		// others.
		StartCoroutine(TriggerGlobalCooldown(4));
    }
    /// <summary>
    /// Enemieses the nearby.IceKing Enemy Detection
    /// </summary>
    public void EnemiesNearby()
    {
        // A timer that is already running is kept, so the delay counts from the first call rather
        // than the latest.
        if (detectNearbyEnemies != null && detectNearbyEnemies.IsRunning)
        {
            return;
        }
        detectNearbyEnemies = Job.Make(FreezeTimer());
    }
    /// <summary>
    /// Enemieses the cleared.IceKing Enemy Detection
    /// </summary>
    public void EnemiesCleared()
    {
        if (detectNearbyEnemies != null && detectNearbyEnemies.IsRunning)
        {
            detectNearbyEnemies.StopJob();
        }
        // Freeze is switched off whether or not the timer had finished.
        skillList[3].active = false;
    }
    /// <summary>
    /// Waits before enabling the freeze attack while enemies stay in detection range
    /// </summary>
    /// <returns>The timer.</returns>
    private IEnumerator FreezeTimer()
    {
        // The delay is timePerTicks as scaled in Start. If EnemiesCleared stops the job first,
        // freeze is never switched on.
        yield return new WaitForSeconds(skillList[3].timePerTicks);
        skillList[3].active = true;
    }
    #endregion
}
