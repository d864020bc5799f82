/*
 * Melee-only mob attack. Awake fills a pool of three hit objects from skillList[0] and sets each
 * one up, proc and caster links included. CallAttack starts RunBasicAttack, which plays a random
 * variant under a rotation lock and runs a cooldown scaled by the clip length. DealDamage spawns a
 * hit at the mob.
 */
using UnityEngine;
using System.Collections;

public class MobMeleeSkillHandler : MobSkillHandler
{
	protected ObjectRecycler basicAttacks;

	protected InstantAttackHandler[] basicAttacksHandler;

	public int basicAttackTypes = 1;

	protected override void Awake()
	{
		base.Awake();

		basicAttacks = new ObjectRecycler();
		basicAttacks.CreatePool("_Projectiles", "Melee-BasicAttack", skillList[0].prefabs[0], 3);
		basicAttacksHandler = new InstantAttackHandler[basicAttacks.all.Count];

		for (byte i = 0; i < basicAttacks.all.Count; i++)
		{
			basicAttacksHandler[i] = basicAttacks.all[i].GetComponent<InstantAttackHandler>();
			basicAttacksHandler[i].Damage = this.skillList[0].damage;
			basicAttacksHandler[i].Force = this.skillList[0].force;
			basicAttacksHandler[i].AttackHandlerDuration = 1f;
			basicAttacksHandler[i].gameObject.transform.localScale = new Vector3(this.skillList[0].radius, this.skillList[0].radius, this.skillList[0].radius);
			basicAttacksHandler[i].CasterHealthHandler = healthHandler;
			// Unlike the hybrid version, these hits may proc and keep a link back to this skill
			// handler.
			basicAttacksHandler[i].CanProc = true;
			basicAttacksHandler[i].CasterSkillHandler = this;
			basicAttacksHandler[i].InitializeSounds(skillList[0]);
		}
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

	/// <summary>
	/// Virtual so subclasses can change the attack sequence.
	/// </summary>
	protected virtual IEnumerator RunBasicAttack()
	{
		inAction = true;

		healthHandler.ApplyRotationLock();

		int attackType = Random.Range(1, basicAttackTypes + 1);
		myAnimator.SetInteger("AttackType", attackType);

		yield return null;

		float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
		// The cooldown is a multiple of the clip length, e.g. a 1.2 s clip with cooldown 2 gives
		// 2.4 s. It starts before the wait, so it runs down while the animation plays.
		StartCoroutine(TriggerCooldown(0, waitTime * this.skillList[0].cooldown));

		myAnimator.SetInteger("AttackType", 0);

		yield return new WaitForSeconds(waitTime);

		healthHandler.RemoveRotationLock();

		mobMover.TargetToLookAt = null;

		inAction = false;
	}

	/// <summary>
	/// Skipped if the mob is dead or taking damage; the pushback origin is set on the head of
	/// availableObjects before Spawn.
	/// </summary>
	void DealDamage()
	{
		if (healthHandler.Dead || takingDamage)
			return;

		basicAttacksHandler[basicAttacks.availableObjects[0]].PushbackOrigin = myTransform.position;

		basicAttacks.Spawn(myTransform.position, myTransform.rotation);
	}
}
