using UnityEngine;
using System.Collections;

public class MobGuntherSkillHandler : MobSkillHandler
{
    // Values
    public int basicAttackTypes = 1;

    // Recyclers
    protected ObjectRecycler basicAttacks;
    protected InstantAttackHandler[] basicAttacksHandler;

    // Private Variables
    private Rigidbody myRigidbody;

    protected override void Awake()
    {
        base.Awake();

        myRigidbody = rigidbody;

        basicAttacks = new ObjectRecycler();
        basicAttacks.CreatePool("_Projectiles", "Gunther-BasicAttack", skillList[0].prefabs[0], 3);
        basicAttacksHandler = new InstantAttackHandler[basicAttacks.all.Count];
        for (byte i = 0; i < basicAttacks.all.Count; i++)
        {
            basicAttacksHandler[i] = basicAttacks.all[i].GetComponent<InstantAttackHandler>();
            basicAttacksHandler[i].Damage = skillList[0].damage;
            basicAttacksHandler[i].Force = skillList[0].force;
            basicAttacksHandler[i].AttackHandlerDuration = 1;
            basicAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[0].radius, skillList[0].radius, skillList[0].radius);
            basicAttacksHandler[i].CasterHealthHandler = healthHandler;
            basicAttacksHandler[i].CanProc = true;
            basicAttacksHandler[i].CasterSkillHandler = this;
            basicAttacksHandler[i].InitializeSounds(skillList[0]);
            if (skillList[0].debuffs != null)
            {
                basicAttacksHandler[i].DebuffList(skillList[0].debuffs);
            }
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        // Counted on enable and uncounted on disable, so pooled reuse keeps the live total
        // balanced; a death has already uncounted it (MobCharacterHandler.Death).
        GlobalVars.enemiesAlive++;
    }

protected override void OnDisable()
{
    // A swing cut short never divides its mass back, so it is divided here.
    if (inAction)
        myRigidbody.mass /= 10;
    base.OnDisable();

    if (!healthHandler.Dead)
        GlobalVars.enemiesAlive--;
}

    public override bool CallAttack(int atkIndex, Transform targetPosition)
    {
        if (!base.CallAttack(atkIndex, targetPosition))
            return false;

        switch (atkIndex)
        {
            case 0:
                StartCoroutine(RunBasicAttack());
                mobMover.SetTargetToFollow = Vector3.zero;
                mobMover.TargetToLookAt = targetPosition;
                break;
        }

        return true;
    }

    private IEnumerator RunBasicAttack()
    {
        inAction = true;

        healthHandler.ApplyRotationLock();

        int attackType = Random.Range(1, basicAttackTypes + 1);
        myAnimator.SetInteger("AttackType", attackType);

        // Mass is raised tenfold during the swing so pushes barely move it, and divided back
        // afterwards, or in OnDisable when the swing is cut short.
        myRigidbody.mass *= 10;

        // timePerTicks is used here as the wind-up length before the animation is reset.
        yield return new WaitForSeconds(skillList[0].timePerTicks);
        myAnimator.SetInteger("AttackType", 0);

        yield return new WaitForSeconds(0.2f);

        myRigidbody.mass /= 10;
        // Cooldown starts only after the swing ends, so the swing time adds to it.
        StartCoroutine(TriggerCooldown(0, skillList[0].cooldown));
        healthHandler.RemoveRotationLock();
        mobMover.TargetToLookAt = null;

        inAction = false;
    }

    private void DealDamage()
    {
        if (healthHandler.Dead)
            return;

        if (takingDamage)
            return;

        basicAttacks.Spawn(myTransform.position, myTransform.rotation);
    }
}
