/*
 * Mob that can fight both close up and at range. Awake builds two object pools, melee from
 * skillList[0] and ranged from skillList[1], and gives every pooled attack its damage, force,
 * size, caster and sounds. CallAttack starts the matching coroutine, which picks a random
 * animation variant, waits for the animation to finish, and then starts the cooldown on both
 * attack slots. DealDamage and ReleaseProjectile spawn the pooled attacks.
 */
using UnityEngine;
using System.Collections;

public class MobHybridSkillHandler : MobSkillHandler
{
	public Transform placeholderProjectile;

	protected ObjectRecycler basicAttacks;

	protected InstantAttackHandler[] basicAttacksHandler;

	protected ObjectRecycler basicAttacksRanged;

	protected MissileAttackHandler[] basicAttacksRangedHandler;

	public int basicAttackTypesMelee = 1;
	public int basicAttackTypesRanged = 1;

	protected override void Awake()
	{
		base.Awake();

		basicAttacks = new ObjectRecycler();
		// Three melee hit objects; the prefab's uniform scale is set to the skill radius.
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
			basicAttacksHandler[i].InitializeSounds(skillList[0]);
		}

		basicAttacksRanged = new ObjectRecycler();
		// Four projectiles, each given speed and range from skillList[1].
		basicAttacksRanged.CreatePool("_Projectiles", "Ranged-BasicAttack", skillList[1].prefabs[0], 4);
		basicAttacksRangedHandler = new MissileAttackHandler[basicAttacksRanged.all.Count];

		for (byte i = 0; i < basicAttacksRanged.all.Count; i++)
		{
			basicAttacksRangedHandler[i] = basicAttacksRanged.all[i].GetComponent<MissileAttackHandler>();
			basicAttacksRangedHandler[i].Damage = this.skillList[1].damage;
			basicAttacksRangedHandler[i].Force = this.skillList[1].force;
			basicAttacksRangedHandler[i].Speed = this.skillList[1].speed;
			basicAttacksRangedHandler[i].Range = this.skillList[1].range;
			basicAttacksRangedHandler[i].gameObject.transform.localScale = new Vector3(this.skillList[1].radius, this.skillList[1].radius, this.skillList[1].radius);
			basicAttacksRangedHandler[i].CasterHealthHandler = healthHandler;
			basicAttacksRangedHandler[i].InitializeSounds(skillList[1]);
		}
	}

	/// <summary>
	/// Both attacks stop the mob from following its target (zero vector) and make it face the
	/// target instead. Indexes other than 0 and 1 still return true once the base check passes.
	/// </summary>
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
		case 1:
			StartCoroutine(RunRangedAttack());

			mobMover.SetTargetToFollow = Vector3.zero;
			mobMover.TargetToLookAt = targetPosition;

			break;
        }

		return true;
	}

	/// <summary>
	/// Locks rotation while the melee animation plays; inAction marks the mob as busy until the
	/// end.
	/// </summary>
	IEnumerator RunBasicAttack()
	{
		inAction = true;

		healthHandler.ApplyRotationLock();

		// Melee variants are numbered 1..basicAttackTypesMelee.
		int attackType = Random.Range(1, basicAttackTypesMelee + 1);

		myAnimator.SetInteger("AttackType", attackType);

		// One frame lets the animator start its transition, so GetNextAnimatorStateInfo on layer 2
		// gives the length of the attack clip.
		yield return null;

		float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;

		// Setting 0 again straight away stops the animator from playing the attack a second time.
		myAnimator.SetInteger("AttackType", 0);

		yield return new WaitForSeconds(waitTime);

		// Both slots take the melee cooldown, so neither attack can follow straight after.
		StartCoroutine(TriggerCooldown(1, skillList[0].cooldown));
		StartCoroutine(TriggerCooldown(0, skillList[0].cooldown));

		healthHandler.RemoveRotationLock();
		
		mobMover.TargetToLookAt = null;

		inAction = false;
	}

	IEnumerator RunRangedAttack()
	{
		inAction = true;
		// Ranged attacks lock movement, not rotation, unlike the melee coroutine.
		healthHandler.ApplyMovementLock();

		// Ranged variants come after the melee ones; e.g. 2 melee and 1 ranged type gives value 3.
		int attackType = Random.Range(basicAttackTypesMelee + 1, basicAttackTypesMelee + basicAttackTypesRanged + 1);

		myAnimator.SetInteger("AttackType", attackType);

		yield return null;

		float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;

		myAnimator.SetInteger("AttackType", 0);

		yield return new WaitForSeconds(waitTime);

		StartCoroutine(TriggerCooldown(0, skillList[1].cooldown));
		StartCoroutine(TriggerCooldown(1, skillList[1].cooldown));

		healthHandler.RemoveMovementLock();

		mobMover.TargetToLookAt = null;

		inAction = false;
	}

	/// <summary>
	/// Does nothing if the mob is dead or taking damage. It sets the pushback origin on the pooled
	/// object at the head of availableObjects, then spawns at the mob.
	/// </summary>
	void DealDamage()
	{
		if (healthHandler.Dead || takingDamage)
			return;

		basicAttacksHandler[basicAttacks.availableObjects[0]].PushbackOrigin = myTransform.position;

		basicAttacks.Spawn(myTransform.position, myTransform.rotation);
	}

	/// <summary>
	/// The projectile flies along the mob's current facing and starts from placeholderProjectile.
	/// </summary>
	protected virtual void ReleaseProjectile()
	{
		if (healthHandler.Dead || takingDamage)
			return;

		basicAttacksRangedHandler[basicAttacksRanged.availableObjects[0]].Direction = myTransform.forward;

		basicAttacksRanged.Spawn(placeholderProjectile.position, myTransform.rotation);
	}
}
