/*
 * Drives a demon boss with three cast skills and one spawned effect: a melee strike (skill 0),
 * meteors (1) whose destruction leaves burning ground (2), and a draining breath (3). Awake fills
 * a pool per skill, copies each skill's stats into the pooled handlers and links every meteor's
 * onDestruction to SpawnFire. CallAttack starts a cast coroutine that drives the animator's
 * AttackType parameter. The animation-event methods DealDamage, SummonMeteor and LeechProjectile
 * do the spawning while the look target is set. The breath cast first shrinks the boss, moves it
 * back to the position recorded in OnTargetAcquired, regrows it and then breathes.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Mob KeeOth skill handler. Class to control the actions and its characteristics.
/// KeeOth demon final boss monster
/// </summary>

public class MobKeeOthSkillHandler : MobBossSkillHandler
{
    #region Properties

    public Transform placeholderProjectile;

    public Transform placeholderLeechLife;

    public ParticleHandler blinkParticles;

    /// <summary>
    /// Number of melee animation variants. AttackType values 1 up to this number are basic strikes,
    /// the next value is the meteor and the one after is the leech; with 2 these are 1–2, 3 and 4.
    /// </summary>
    public int basicAttackTypesMelee = 2;

    protected ObjectRecycler basicAttacks;

    protected InstantAttackHandler[] basicAttacksHandler;

    protected ObjectRecycler meteorAttacks;

    protected OffsetAttackHandler[] meteorAttacksHandler;

    protected ObjectRecycler fireAttacks;

    protected LastingAttackHandler[] fireAttacksHandler;

    protected ObjectRecycler breathAttacks;

    protected LaserAttackHandler[] breathAttacksHandler;

    /// <summary>
    /// Position at the moment the target was last acquired; the leech cast moves the boss back
    /// here.
    /// </summary>
    private Vector3 initialPosition;

    #endregion

    #region Inherited methods

    protected override void Awake()
    {
        base.Awake();
        GlobalVars.enemiesAlive++;
        //basicattacks
        basicAttacks = new ObjectRecycler();
        basicAttacks.CreatePool("_Projectiles", "KeeOth-BasicAttack", skillList[0].prefabs[0], 4);
        basicAttacksHandler = new InstantAttackHandler[basicAttacks.all.Count];
        for (byte i = 0; i < basicAttacks.all.Count; i++)
        {
            basicAttacksHandler[i] = basicAttacks.all[i].GetComponent<InstantAttackHandler>();
            basicAttacksHandler[i].Damage = skillList[0].damage;
            basicAttacksHandler[i].Force = skillList[0].force;
            // Melee hits last a fixed 1 second.
            basicAttacksHandler[i].AttackHandlerDuration = 1;
            basicAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[0].radius, skillList[0].radius, skillList[0].radius);
            basicAttacksHandler[i].CasterHealthHandler = healthHandler;
            basicAttacksHandler[i].InitializeSounds(skillList[0]);
        }
        //meteor attacks spawn fire where they are destroyed
        meteorAttacks = new ObjectRecycler();
        meteorAttacks.CreatePool("_Projectiles", "KeeOth-MeteorAttack", skillList[1].prefabs[0], 3);
        meteorAttacksHandler = new OffsetAttackHandler[meteorAttacks.all.Count];
        for (byte i = 0; i < meteorAttacks.all.Count; i++)
        {
            meteorAttacksHandler[i] = meteorAttacks.all[i].GetComponent<OffsetAttackHandler>();
            meteorAttacksHandler[i].Damage = skillList[1].damage;
            meteorAttacksHandler[i].Force = skillList[1].force;
            meteorAttacksHandler[i].Speed = skillList[1].speed;
            meteorAttacksHandler[i].Range = skillList[1].range;
            // The skill's ticks value is used as the meteor's vertical offset: ticks 10 gives (0,
            // 10, 0).
            meteorAttacksHandler[i].InitialOffset = new Vector3(0, skillList[1].ticks, 0);
            meteorAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[1].radius, skillList[1].radius, skillList[1].radius);
            meteorAttacksHandler[i].CasterHealthHandler = healthHandler;
            meteorAttacksHandler[i].InitializeSounds(skillList[1]);
            // Every meteor passes its destruction position to SpawnFire.
            meteorAttacksHandler[i].onDestruction += SpawnFire;
            if (skillList[1].debuffs != null)
            {
                meteorAttacksHandler[i].DebuffList(skillList[1].debuffs);
            }
        }
        //fire attacks. spawned by the meteor attacks above.
        fireAttacks = new ObjectRecycler();
        // CallAttack never casts fire (skill 2); fire patches come only from SpawnFire.
        fireAttacks.CreatePool("_Projectiles", "KeeOth-FireAttack", skillList[2].prefabs[0], 30);
        fireAttacksHandler = new LastingAttackHandler[fireAttacks.all.Count];
        for (byte i = 0; i < fireAttacks.all.Count; i++)
        {
            fireAttacksHandler[i] = fireAttacks.all[i].GetComponent<LastingAttackHandler>();
            fireAttacksHandler[i].Damage = skillList[2].damage;
            fireAttacksHandler[i].Ticks = Mathf.RoundToInt(skillList[2].ticks);
            fireAttacksHandler[i].TickTime = skillList[2].timePerTicks;
            // Patch size uses the radius for x and y and the range for z.
            fireAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[2].radius, skillList[2].radius, skillList[2].range);
            fireAttacksHandler[i].CasterHealthHandler = healthHandler;
            fireAttacksHandler[i].InitializeSounds(skillList[2]);
            fireAttacksHandler[i].FollowCasterRotation = false;
            // The lifetime covers every tick plus 2 s: 5 ticks of 0.5 s give 4.5 s. Ticks are
            // rounded here the same way as for Ticks.
            fireAttacksHandler[i].AttackHandlerDuration = Mathf.RoundToInt(skillList[2].ticks) * skillList[2].timePerTicks + 2f;
            if (skillList[2].debuffs != null)
            {
                fireAttacksHandler[i].DebuffList(skillList[2].debuffs);
            }
        }
        //breath attacks. power draining breath
        breathAttacks = new ObjectRecycler();
        breathAttacks.CreatePool("_Projectiles", "KeeOth-BreathAttack", skillList[3].prefabs[0], 2);
        breathAttacksHandler = new LaserAttackHandler[breathAttacks.all.Count];
        for (byte i = 0; i < breathAttacks.all.Count; i++)
        {
            breathAttacksHandler[i] = breathAttacks.all[i].GetComponent<LaserAttackHandler>();
            breathAttacksHandler[i].Damage = skillList[3].damage;
            breathAttacksHandler[i].Range = skillList[3].range;
            breathAttacksHandler[i].Ticks = Mathf.RoundToInt(skillList[3].ticks);
            breathAttacksHandler[i].TickTime = skillList[3].timePerTicks;
            breathAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[3].radius, skillList[3].radius, skillList[3].radius);
            breathAttacksHandler[i].CasterHealthHandler = healthHandler;
            breathAttacksHandler[i].InitializeSounds(skillList[3]);
            // The breath line starts at placeholderLeechLife rather than at the boss's origin.
            breathAttacksHandler[i].OriginTransform = placeholderLeechLife;
            // A bit mask with one bit for the Wall layer and one for the Player layer; if those
            // were layers 8 and 9, the mask would be 768.
            breathAttacksHandler[i].HitLayers = (1 << LayerMask.NameToLayer("Wall") | 1 << LayerMask.NameToLayer("Player"));
            breathAttacksHandler[i].LineSpeed = skillList[3].speed;
        }
    }

    protected override void Start()
    {
        // Dungeon-level intervals set before base.Start so the base class can read them when it works out
        // bossLevel.
        firstLevelInterval = 30;
        secondLevelInterval = 60;
        base.Start();

        // make mob use skills faster when difficulty level is increased
        skillList[0].cooldown *= (1 - mobCharHandler.cooldownScaling * bossLevel);
        // The meteor scaling factor has a floor of 0.3. A scaling of 0.1 at level 8 gives 0.2,
        // which is raised to 0.3, so a 10 s cooldown becomes 3 s.
        skillList[1].cooldown *= Mathf.Max(0.3f, (1 - mobCharHandler.cooldownScaling * bossLevel));
        // The breath scales at half the rate: a scaling of 0.1 at level 2 gives 0.9 instead of
        // 0.8. Fire's values are not scaled.
        skillList[3].cooldown *= (1 - mobCharHandler.cooldownScaling * bossLevel * 0.5f);

        // set boss difficulty - shows indicator on healthbar
        gameObject.GetComponent<BossHealthHandler>().BossDifficulty = bossLevel;
    }

    #endregion

    #region Mob Boss Events

    protected override void OnTargetAcquired()
    {
        base.OnTargetAcquired();
        // Both meteor and breath start on cooldown when a target is found.
        StartCoroutine(TriggerCooldown(1, skillList[1].cooldown));
        StartCoroutine(TriggerCooldown(3, skillList[3].cooldown));
        // Recorded again each time a target is acquired.
        initialPosition = myTransform.position;

    }

    #endregion

    #region Mob Handler Events

    /// <summary>
    /// Calls the attack.
    /// KeeOth demon final boss monster
    /// </summary>
    public override bool CallAttack(int atkIndex, Transform targetPosition)
    {
        if (!base.CallAttack(atkIndex, targetPosition))
        {
            return false;
        }

        switch (atkIndex)
        {
            case 0:
                StartCoroutine(RunBasicAttack());
                mobMover.SetTargetToFollow = Vector3.zero;
                mobMover.TargetToLookAt = targetPosition;
                break;
            case 1:
                //meteor strike
                StartCoroutine(RunMeteorAttack());
                mobMover.SetTargetToFollow = Vector3.zero;
                mobMover.TargetToLookAt = targetPosition;
                break;
            case 3:
                //leech life
                StartCoroutine(RunLeechAttack());
                mobMover.SetTargetToFollow = Vector3.zero;
                mobMover.TargetToLookAt = targetPosition;
                break;
            // Index 2 has no case, so it reaches here and still returns true.
            default: break;
        }

        return true;
    }

    #endregion

    #region Attacks

    /// <summary>
    /// Basicattack.Animation method
    /// KeeOth demon final boss monster
    /// </summary>
    /// <returns>The basic attack.</returns>
    private IEnumerator RunBasicAttack()
    {
        inAction = true;

        healthHandler.ApplyRotationLock();
        // Integer Random.Range excludes its upper bound, so this picks a value from 1 to
        // basicAttackTypesMelee inclusive.
        int attackType = UnityEngine.Random.Range(1, basicAttackTypesMelee + 1);
        myAnimator.SetInteger("AttackType", attackType);
        yield return null;
        float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
        // The cooldown is clip length × cooldown with ±10% jitter: a 1.2 s clip with cooldown 2
        // gives between 2.16 and 2.64 s.
        StartCoroutine(TriggerCooldown(0, waitTime * skillList[0].cooldown * UnityEngine.Random.Range(.9f, 1.1f)));
        myAnimator.SetInteger("AttackType", 0);
        yield return new WaitForSeconds(waitTime);
        healthHandler.RemoveRotationLock();
        mobMover.TargetToLookAt = null;
        inAction = false;
    }
    /// <summary>
    /// Meteors the attack.Animation method
    /// KeeOth demon final boss monster
    /// </summary>
    /// <returns>The attack.</returns>
    private IEnumerator RunMeteorAttack()
    {
        inAction = true;

        healthHandler.ApplyMovementLock();
        int attackType = basicAttackTypesMelee + 1;
        myAnimator.SetInteger("AttackType", attackType);        //adding 1 to skip past the different basic attacks
        yield return null;
        float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
        myAnimator.SetInteger("AttackType", 0);
        yield return new WaitForSeconds(waitTime);

        // The meteor cooldown starts only after the clip ends, so the gap between meteors is the
        // clip length plus the cooldown.
        StartCoroutine(TriggerCooldown(1, skillList[1].cooldown));
		
		healthHandler.RemoveMovementLock();
        mobMover.TargetToLookAt = null;
        inAction = false;
    }
     /// <summary>
    /// Leeches the attack.Animation method
    /// KeeOth demon final boss monster
    /// </summary>
    /// <returns>The attack.</returns>
    private IEnumerator RunLeechAttack()
    {
        inAction = true;

        healthHandler.ApplyMovementLock();
        int attackType = basicAttackTypesMelee + 2;
        myAnimator.SetInteger("AttackType", attackType);
        yield return null;
        float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
        blinkParticles.Play(true);
        // The boss shrinks to a fifth of its size over the first clip, then jumps to
        // initialPosition while small.
        TweenScale.Begin(myTransform.gameObject, waitTime, new Vector3(.2f, .2f, .2f));
        yield return new WaitForSeconds(waitTime);
        myTransform.position = initialPosition;
        // Each phase reads the next state's length again to time its own step.
        waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
        blinkParticles.Play(true);
        TweenScale.Begin(myTransform.gameObject, waitTime, Vector3.one);
        yield return new WaitForSeconds(waitTime);

        waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
        // The cooldown covers the breath itself plus 3 s. With cooldown 10, a 2 s clip and 4 ticks
        // of 0.5 s, it is 10 + 1.94 + 2 + 3 = 16.94 s, while the wait below is 3.94 s.
        StartCoroutine(TriggerCooldown(3, skillList[3].cooldown + waitTime * .97f + skillList[3].ticks * skillList[3].timePerTicks + 3f));
        yield return new WaitForSeconds((waitTime * .97f) + (skillList[3].ticks * skillList[3].timePerTicks));
  
		// For the final second the boss can neither move nor turn, and then both locks are
		// released.
		healthHandler.ApplyRotationLock();
        mobMover.TargetToLookAt = null;
        // AttackType stays at the leech value through all three phases and is reset only here.
        myAnimator.SetInteger("AttackType", 0);
        yield return new WaitForSeconds(1f);
        healthHandler.RemoveRotationLock();
        healthHandler.RemoveMovementLock();

        inAction = false;
    }
    #endregion

    #region Animation Functions

    /// <summary>
    /// Deals the damage.ANimation methods
    /// KeeOth demon final boss monster
    /// </summary>
    private void DealDamage()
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

        // The melee hit spawns on the boss, using the boss's rotation.
        basicAttacks.Spawn(myTransform.position, myTransform.rotation);
    }

    
    /// <summary>
    /// Summons the meteor.ANimation methods
    /// KeeOth demon final boss monster
    /// </summary>
    protected virtual void SummonMeteor()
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

        // launch mob attack
        meteorAttacks.Spawn(mobMover.TargetToLookAt.position, Quaternion.identity);
    }
    /// <summary>
    /// Leeches the projectile.ANimation methods
    /// KeeOth demon final boss monster
    /// </summary>
    protected virtual void LeechProjectile()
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

        // launch mob skill
        breathAttacksHandler[breathAttacks.availableObjects[0]].TargetTransform = mobMover.TargetToLookAt;
        // The handler at the head of availableObjects was given the look target as its
        // TargetTransform just before this spawn.
        breathAttacks.Spawn(myTransform.position, myTransform.rotation);
    }
    /// <summary>
    /// Spawns the fire where a meteor was destroyed
    /// KeeOth demon final boss monster
    /// </summary>
    protected virtual void SpawnFire(Vector3 firePos)
    {
        // There is no dead or damage check, so a meteor destroyed after the boss falls still
        // leaves fire.
        fireAttacks.Spawn(firePos, Quaternion.identity);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Interrupteds this instance.
    /// </summary>
    protected override void Interrupted()
    {
        base.Interrupted();
        StopAllCoroutines();
        // The stopped cast never ends itself: its locks are released and the leech's shrink undone.
        if (inAction)
        {
            healthHandler.RemoveMovementLock();
            healthHandler.RemoveRotationLock();
            // A zero-length tween sets the scale straight back to one.
            TweenScale.Begin(myTransform.gameObject, 0, Vector3.one);
        }
        inAction = false;
		// Started after StopAllCoroutines, so this global cooldown is not cancelled.
		StartCoroutine(TriggerGlobalCooldown(4));
        // Every breath handler is told to stop its damage, whether or not it is in use.
        for (byte i = 0; i < breathAttacksHandler.Length; i++)
        {
            breathAttacksHandler[i].InterruptDamage();
        }
    }

    #endregion
}
