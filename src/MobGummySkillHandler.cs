/*
 * Drives a boss mob's three skills: a melee swing (skill 0), a goo missile (skill 1) and a breath
 * (skill 2). Each skill has a pool of attack objects that Awake configures once from the skill's
 * data. After the base check passes, CallAttack starts a coroutine that sets the animator's
 * AttackType. One frame later it reads the next state's length, starts the cooldown from it and
 * holds locks until the clip ends. A repeating timer shortens the goo cooldown after melee, and
 * each goo hit restores it. Interrupted undoes whatever a cut-off cast left applied.
 */
using UnityEngine;
using System.Collections;

public class MobGummySkillHandler : MobBossSkillHandler
{
    // Values
    public int basicAttackTypesMelee = 1;
    /// <summary>
    /// AttackType values come in bands: 1 to basicAttackTypesMelee are melee, the next
    /// basicAttackTypesRanged values are goo, the single value after both is breath, and 0 means
    /// idle.
    /// </summary>
    public int basicAttackTypesRanged = 1;
    // Time it will take for the Mob to prefer to use the ranged attack.
    public float timeToSwitchToRanged = 5;
    // Time it will take to switch back to the melee attack.
    public float timeToStayRanged = 5;
    /// <summary>
    /// Turning speed given to the mover while the breath is active. It is restored to
    /// originalTurningSpeed when the breath ends or is interrupted.
    /// </summary>
    public float breathTurningSpeed = 0.3F;

    // Objects
    public Transform placeholderProjectile;

    // Recyclers
    protected ObjectRecycler basicAttacks;
    /// <summary>
    /// Each handler array is index-aligned with its recycler's all list, so an entry of
    /// availableObjects can index the matching handler directly.
    /// </summary>
    protected InstantAttackHandler[] basicAttacksHandler;
    protected ObjectRecycler gooAttacks;
    protected MissileAttackHandler[] gooAttacksHandler;
    protected ObjectRecycler breathAttacks;
    protected LastingAttackHandler[] breathAttacksHandler;

    // Private Variables
    private float originalTurningSpeed;
    private float originalRangedCooldown;
    /// <summary>
    /// Timer that makes the goo attack ready when it elapses. Each melee swing restarts it.
    /// </summary>
    private Job switchToRangedJob;
    /// <summary>
    /// The goo cooldown is kept as a Job so that the switch timer and goo hits can stop it early.
    /// </summary>
    private Job rangedCooldown;

    protected override void Awake()
    {
        base.Awake();

        // Adds this boss to the global live-enemy count, once per Awake.
        GlobalVars.enemiesAlive++;

        basicAttacks = new ObjectRecycler();
        // Pool of four melee hit volumes. Each one gets skill 0's damage and force, an
        // AttackHandlerDuration of 1, and a uniform scale equal to the skill radius.
        basicAttacks.CreatePool("_Projectiles", "Gummy-BasicAttack", skillList[0].prefabs[0], 4);
        basicAttacksHandler = new InstantAttackHandler[basicAttacks.all.Count];
        for (byte i = 0; i < basicAttacks.all.Count; i++)
        {
            basicAttacksHandler[i] = basicAttacks.all[i].GetComponent<InstantAttackHandler>();
            basicAttacksHandler[i].Damage = skillList[0].damage;
            basicAttacksHandler[i].Force = skillList[0].force;
            basicAttacksHandler[i].AttackHandlerDuration = 1;
            basicAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[0].radius, skillList[0].radius, skillList[0].radius);
            basicAttacksHandler[i].CasterHealthHandler = healthHandler;
            basicAttacksHandler[i].InitializeSounds(skillList[0]);
        }

        gooAttacks = new ObjectRecycler();
        // Pool of five goo missiles. Every missile's hit callback is wired to SwitchToMelee.
        gooAttacks.CreatePool("_Projectiles", "Gummy-GooAttack", skillList[1].prefabs[0], 5);
        gooAttacksHandler = new MissileAttackHandler[gooAttacks.all.Count];
        for (byte i = 0; i < gooAttacks.all.Count; i++)
        {
            gooAttacksHandler[i] = gooAttacks.all[i].GetComponent<MissileAttackHandler>();
            gooAttacksHandler[i].Damage = skillList[1].damage;
            gooAttacksHandler[i].Force = skillList[1].force;
            gooAttacksHandler[i].Speed = skillList[1].speed;
            gooAttacksHandler[i].Range = skillList[1].range;
            gooAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[1].radius, skillList[1].radius, skillList[1].radius);
            gooAttacksHandler[i].CasterHealthHandler = healthHandler;
            gooAttacksHandler[i].InitializeSounds(skillList[1]);
            if (skillList[1].debuffs != null)
            {
                gooAttacksHandler[i].DebuffList(skillList[1].debuffs);
            }

            gooAttacksHandler[i].onTargetHit += SwitchToMelee;
        }

        // Saved because the switch logic overwrites skillList[1].cooldown with a short value and
        // must be able to restore the configured one.
        originalRangedCooldown = skillList[1].cooldown;

        breathAttacks = new ObjectRecycler();
        // Two breath volumes. Each is radius wide and range deep on z, damages in rounded ticks
        // and follows the caster's rotation.
        breathAttacks.CreatePool("_Projectiles", "Gummy-BreathAttack", skillList[2].prefabs[0], 2);
        breathAttacksHandler = new LastingAttackHandler[breathAttacks.all.Count];
        for (byte i = 0; i < breathAttacks.all.Count; i++)
        {
            breathAttacksHandler[i] = breathAttacks.all[i].GetComponent<LastingAttackHandler>();
            breathAttacksHandler[i].Damage = skillList[2].damage;
            breathAttacksHandler[i].Ticks = Mathf.RoundToInt(skillList[2].ticks);
            breathAttacksHandler[i].TickTime = skillList[2].timePerTicks;
            breathAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[2].radius, skillList[2].radius, skillList[2].range);
            breathAttacksHandler[i].CasterHealthHandler = healthHandler;
            breathAttacksHandler[i].InitializeSounds(skillList[2]);
            breathAttacksHandler[i].FollowCasterRotation = true;
            breathAttacksHandler[i].AttackHandlerDuration = 6;
            if (skillList[2].debuffs != null)
            {
                breathAttacksHandler[i].DebuffList(skillList[2].debuffs);
            }
        }

        // Saved so that the breath's changed turning speed can be undone.
        originalTurningSpeed = mobMover.TurningSpeed;
    }

    protected override void Start()
    {
        // Set before base.Start, which reads them to derive bossLevel.
        firstLevelInterval = 10;
        secondLevelInterval = 50;
        base.Start();

        // Higher boss levels shorten the wait before ranged and lengthen both the ranged window
        // and the breath turning speed. Example: cooldownScaling 0.1 at bossLevel 2 turns 5 into 5
        // × 0.8 = 4 and 5 × 1.2 = 6.
        timeToSwitchToRanged *= (1 - (mobCharHandler.cooldownScaling * bossLevel));
        timeToStayRanged *= (1 + (mobCharHandler.cooldownScaling * bossLevel));
        breathTurningSpeed *= (1 + (mobCharHandler.cooldownScaling * bossLevel));

        // Expects a BossHealthHandler on the same object and passes it the derived level.
        this.gameObject.GetComponent<BossHealthHandler>().BossDifficulty = bossLevel;
    }

    protected override void OnTargetAcquired()
    {
        base.OnTargetAcquired();
        // Goo and breath start their full cooldowns as soon as a target is acquired.
        StartCoroutine(TriggerCooldown(1, skillList[1].cooldown));
        StartCoroutine(TriggerCooldown(2, skillList[2].cooldown));
    }

    public override bool CallAttack(int atkIndex, Transform targetPosition)
    {
        if (!base.CallAttack(atkIndex, targetPosition))
            return false;

        switch (atkIndex)
        {
            // Every attack stops pathing and faces the target. Each coroutine clears
            // TargetToLookAt when it finishes.
            case 0:
                StartCoroutine(RunBasicAttack());
                mobMover.SetTargetToFollow = Vector3.zero;
                mobMover.TargetToLookAt = targetPosition;
                break;
            case 1:
                StartCoroutine(RunRangedAttack());
                mobMover.SetTargetToFollow = Vector3.zero;
                mobMover.TargetToLookAt = targetPosition;
                break;
            case 2:
                StartCoroutine(RunBreathAttack());
                mobMover.SetTargetToFollow = Vector3.zero;
                mobMover.TargetToLookAt = targetPosition;
                break;
        }

        return true;
    }

    private IEnumerator RunBasicAttack()
    {
        inAction = true;

        // Every melee swing restarts the melee-to-ranged timer.
        SwitchToRanged();
        healthHandler.ApplyRotationLock();

        int attackType = Random.Range(1, basicAttackTypesMelee + 1);
        myAnimator.SetInteger("AttackType", attackType);

        // Waits one frame so the animator has started its transition. The next state on layer 2
        // then gives the attack clip's length.
        yield return null;
        float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
        // The melee cooldown is scaled by clip length plus ±10% jitter. Example: a 1.5 s clip with
        // cooldown 2 gives a wait between 2.7 and 3.3 s.
        StartCoroutine(TriggerCooldown(0, waitTime * skillList[0].cooldown * Random.Range(.9f, 1.1f)));
        myAnimator.SetInteger("AttackType", 0);

        yield return new WaitForSeconds(waitTime);

        healthHandler.RemoveRotationLock();
        mobMover.TargetToLookAt = null;

        inAction = false;
    }

    private IEnumerator RunRangedAttack()
    {
        inAction = true;

        // If the basic attack is still running, let it run its course, otherwise, switch.
        if (switchToRangedJob != null)
        {
            if (!switchToRangedJob.IsRunning)
                SwitchToRanged();
        }
        /// If the previous attack had it's job stopped early, just switch anyway.
        else
        {
            SwitchToRanged();
        }
        // Movement is locked but rotation is not, so the look target keeps turning the mob while
        // it fires.
        healthHandler.ApplyMovementLock();

        // Picks a value from the ranged band. Integer Random.Range excludes its maximum, so with
        // one melee and one ranged type Random.Range(2, 3) always gives 2.
        int attackType = Random.Range(basicAttackTypesMelee + 1, basicAttackTypesMelee + basicAttackTypesRanged + 1);
        myAnimator.SetInteger("AttackType", attackType);

        yield return null;
        float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
        // Like the melee cooldown, this is multiplied by clip length. It is made as a Job so that
        // RunSwitchToRanged and SwitchToMelee can stop it.
        rangedCooldown = Job.Make(TriggerCooldown(1, waitTime * skillList[1].cooldown));
        myAnimator.SetInteger("AttackType", 0);

        yield return new WaitForSeconds(waitTime);

        healthHandler.RemoveMovementLock();
        mobMover.TargetToLookAt = null;

        inAction = false;
    }

    private IEnumerator RunBreathAttack()
    {
        inAction = true;

        healthHandler.ApplyMovementLock();

        // The breath always uses the single value after both bands, which is 3 with one melee and
        // one ranged type.
        int attackType = basicAttackTypesMelee + basicAttackTypesRanged + 1;
        myAnimator.SetInteger("AttackType", attackType);

        yield return null;
        float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
        // The cooldown covers the whole cast plus 2 more. Example: cooldown 10, a 2 s clip and 5
        // ticks of 0.4 give 10 + 1.94 + 2 + 2 = 15.94.
        StartCoroutine(TriggerCooldown(2, skillList[2].cooldown + (waitTime * 0.97f) + (skillList[2].ticks * skillList[2].timePerTicks) + 2));

        // Waits through nearly all of the clip plus every damage tick. It then freezes rotation
        // for one more second before restoring the turning speed and movement.
        yield return new WaitForSeconds((waitTime * 0.97f) + (skillList[2].ticks * skillList[2].timePerTicks));
        healthHandler.ApplyRotationLock();
        mobMover.TargetToLookAt = null;
        myAnimator.SetInteger("AttackType", 0);

        yield return new WaitForSeconds(1);

        healthHandler.RemoveRotationLock();
        mobMover.TurningSpeed = originalTurningSpeed;
        healthHandler.RemoveMovementLock();

        inAction = false;
    }

    /// <summary>
    /// Spawns a melee hit volume at the mob unless it is dead or currently taking damage. The goo
    /// and breath spawns below use the same two guards.
    /// </summary>
    private void DealDamage()
    {
        if (healthHandler.Dead)
            return;

        if (takingDamage)
            return;

        basicAttacks.Spawn(myTransform.position, myTransform.rotation);
    }

    protected virtual void ReleaseProjectile()
    {
        if (healthHandler.Dead)
            return;

        if (takingDamage)
            return;

        // Aims at the current look target, flattened to the horizontal plane. The direction is
        // written to the handler indexed by availableObjects[0] before the spawn, and it needs
        // TargetToLookAt to still be set.
        Vector3 dir = mobMover.TargetToLookAt.position - placeholderProjectile.position;
        dir.y = 0;
        gooAttacksHandler[gooAttacks.availableObjects[0]].Direction = dir.normalized;

        gooAttacks.Spawn(placeholderProjectile.position, myTransform.rotation);
    }

    protected virtual void BreathProjectile()
    {
        if (healthHandler.Dead)
            return;

        if (takingDamage)
            return;

        // BreathProjectile sets the breath turning speed. RunBreathAttack or Interrupted puts the
        // original back.
        mobMover.TurningSpeed = breathTurningSpeed;
        breathAttacks.Spawn(myTransform.position, myTransform.rotation);
    }

    /// <summary>
    /// Restores the normal goo cooldown and restarts the timer from zero. Any timer still running
    /// is stopped first, so at most one runs.
    /// </summary>
    private void SwitchToRanged()
    {
        skillList[1].cooldown = originalRangedCooldown;

        if (switchToRangedJob != null)
        {
            if (switchToRangedJob.IsRunning)
                switchToRangedJob.StopJob();
        }

        switchToRangedJob = Job.Make(RunSwitchToRanged());
    }

    /// <summary>
    /// After timeToSwitchToRanged, makes goo ready at once with a short cooldown. After
    /// timeToStayRanged more, it restores the cooldown and restarts the cycle through
    /// SwitchToRanged.
    /// </summary>
    private IEnumerator RunSwitchToRanged()
    {
        yield return new WaitForSeconds(timeToSwitchToRanged);

        // RunRangedAttack still multiplies this by clip length, so with a 1.2 s clip the goo
        // recharges in 1.26 s.
        skillList[1].cooldown = 1.05f;

        if (rangedCooldown != null)
        {
            if (rangedCooldown.IsRunning)
                rangedCooldown.StopJob();
        }

        // Clearing OnCooldown after stopping the job makes goo usable immediately.
        skillList[1].OnCooldown = false;

        yield return new WaitForSeconds(timeToStayRanged);

        skillList[1].cooldown = originalRangedCooldown;

        SwitchToRanged();
    }

    /// <summary>
    /// Runs on each goo hit. It restores the configured cooldown and restarts it without clip
    /// scaling. The switch timer keeps running.
    /// </summary>
    private void SwitchToMelee()
    {
        skillList[1].cooldown = originalRangedCooldown;

        if (rangedCooldown != null)
        {
            if (rangedCooldown.IsRunning)
                rangedCooldown.StopJob();
        }

        rangedCooldown = Job.Make(TriggerCooldown(1, skillList[1].cooldown));
    }

    protected override void Interrupted()
    {
        base.Interrupted();

        StopAllCoroutines();

        // The stopped cast never ends itself: its locks and the breath's slow turning end here.
        if (inAction)
        {
            healthHandler.RemoveMovementLock();
            healthHandler.RemoveRotationLock();
            mobMover.TurningSpeed = originalTurningSpeed;
        }

        inAction = false;
        // Started after StopAllCoroutines so that the call above does not cancel it.
        StartCoroutine(TriggerGlobalCooldown(4));

        // Ends the damage of every pooled breath volume, whether active or not.
        for (byte i = 0; i < breathAttacksHandler.Length; i++)
        {
            breathAttacksHandler[i].InterruptDamage();
        }
    }
}
