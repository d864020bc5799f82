using UnityEngine;
using System.Collections;

/// <summary>
/// Necromancer skill handler.
/// </summary>

public class NecromancerSkillHandler : MobMeleeSkillHandler 
{
    #region Properties

    public ParticleHandler summonParticles;

    protected MultiObjectRecycler enemiesToSpawn;

    #endregion

    #region Inherited methods

    protected override void Awake() 
	{
        /*enemies that are spawned by necromancer is pooled here*/
		base.Awake();
        enemiesToSpawn = new MultiObjectRecycler();
        // A single pool holds a fixed set of eight summons, chosen when the handler wakes.
        enemiesToSpawn.CreatePool("_EnemyContainer", "Necromancer-Spawns", 8);
        /*the pool holds 8 randomly chosen summons*/
        for(byte i = 0; i < 8; i++)
        {
            // Int Random.Range excludes its maximum, so every prefab index can be picked. Types
            // are chosen once here and not rerolled per summon.
            enemiesToSpawn.AddObject(skillList[1].prefabs[Random.Range(0, skillList[1].prefabs.Length)]);
        }
	}

    protected override void Start()
    {
        base.Start();
        // The summon sound group is created only when it is named and does not exist yet, so no
        // duplicate creator is made.
        if (!string.IsNullOrEmpty(skillList[1].sgOnEnable.soundGroup) && !MasterAudio.SoundGroupExists(skillList[1].sgOnEnable.soundGroup))
        {
            // create sound group if necessary
            Instantiate(skillList[1].sgOnEnable.soundGroupCreator);
        }
    }


    /// <summary>
    /// calls the attack methods as per needed
    /// </summary>
    public override bool CallAttack(int atkIndex, Transform targetPosition)
    {
        if (!base.CallAttack(atkIndex, targetPosition))
        {
            return false;
        }

        if (atkIndex == 1)
        {
            StartCoroutine(RunSummonAttack());
            mobMover.SetTargetToFollow = Vector3.zero;
            mobMover.TargetToLookAt = targetPosition;
        }

        return true;
    }

    #endregion

    #region Attacks

    /// <summary>
    /// actually performs the summon attack
    /// </summary>
    public IEnumerator RunSummonAttack()
    {
        inAction = true;

        myAnimator.SetInteger("AttackType", 3);
        yield return null;
        // The necromancer reads clip length from animator layer 1, not layer 2 as the bosses do.
        float waitTime = myAnimator.GetNextAnimatorStateInfo(1).length;
        StartCoroutine(TriggerCooldown(1, skillList[1].cooldown));
        myAnimator.SetInteger("AttackType", 0);
        // Waits 20% longer than the clip before it can act again.
        yield return new WaitForSeconds(waitTime * 1.2f);
        mobMover.TargetToLookAt = null;

        inAction = false;
    }

    /// <summary>
    /// spawns a pooled summon in front of the necromancer
    /// </summary>
    private IEnumerator SummonEnemy()
    {
        // Returning early means neither the particles nor the summon appear if the necromancer
        // dies or is hit before this runs.
        if(healthHandler.Dead)
            yield break;

        if(takingDamage)
            yield break;

        summonParticles.Play(true);
        MasterAudio.PlaySound3DAndForget(skillList[1].sgOnEnable.soundGroup, myTransform);
        yield return new WaitForSeconds(0.2f);
        // Spawns 1.3 units in front of the necromancer, after a 0.2s delay so the particles play
        // first.
        enemiesToSpawn.Spawn(myTransform.position + (myTransform.forward * 1.3f), myTransform.rotation);
    }

    #endregion
}
