/*
 * Ranged-only mob attack. Awake pools four projectiles from skillList[0] with damage, force,
 * speed, range and radius. CallAttack logs each step and starts RunBasicAttack, which plays a
 * random variant and starts a cooldown scaled by the clip length. ReleaseProjectile fires a pooled
 * projectile from placeholderProjectile along the mob's facing.
 */
using UnityEngine;
using System.Collections;

public class MobRangedSkillHandler : MobSkillHandler
{
	/// <summary>
	/// Spawn point for projectiles.
	/// </summary>
	public Transform placeholderProjectile;
	
	protected ObjectRecycler basicAttacks;
	
	protected MissileAttackHandler[] basicAttacksHandler;
	
	public int basicAttackTypes = 1;
	
	protected override void Awake()
	{
		base.Awake();

		basicAttacks = new ObjectRecycler();
		basicAttacks.CreatePool("_Projectiles", "Ranged-BasicAttack", skillList[0].prefabs[0], 4);
		basicAttacksHandler = new MissileAttackHandler[basicAttacks.all.Count];

		for (byte i = 0; i < basicAttacks.all.Count; i++)
		{
			basicAttacksHandler[i] = basicAttacks.all[i].GetComponent<MissileAttackHandler>();
			basicAttacksHandler[i].Damage = this.skillList[0].damage;
			basicAttacksHandler[i].Force = this.skillList[0].force;
			basicAttacksHandler[i].Speed = this.skillList[0].speed;
			basicAttacksHandler[i].Range = this.skillList[0].range;
			basicAttacksHandler[i].gameObject.transform.localScale = new Vector3(this.skillList[0].radius, this.skillList[0].radius, this.skillList[0].radius);
			basicAttacksHandler[i].CasterHealthHandler = healthHandler;
			basicAttacksHandler[i].InitializeSounds(skillList[0]);
		}
	}
	
	public override bool CallAttack(int atkIndex, Transform targetPosition)
	{
		// Logs are printed before and after the base check, so a missing second line shows that
		// the base refused the attack.
		print("CallAttack on " + name + " with index " + atkIndex);
        
		if (!base.CallAttack(atkIndex, targetPosition))
			return false;
        
		print("CallAttack after Base.CallAttack on " + name);
		
		switch (atkIndex)
		{
		case 0:
			print("CallAttack switch case 0 on " + name);
			StartCoroutine(RunBasicAttack());
			
			mobMover.SetTargetToFollow = Vector3.zero;
			mobMover.TargetToLookAt = targetPosition;
			
			break;
		}

		print("CallAttack after switch on " + name);
		
		return true;
	}
	
	/// <summary>
	/// No rotation or movement lock, so the mob can still turn while the animation plays.
	/// </summary>
	IEnumerator RunBasicAttack()
	{
		inAction = true;

		int attackType = Random.Range(1, basicAttackTypes + 1);

		myAnimator.SetInteger("AttackType", attackType);
		
		yield return null;
		
		float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
		// e.g. a 0.8 s clip with cooldown 3 gives a 2.4 s cooldown, which starts at once.
		StartCoroutine(TriggerCooldown(0, waitTime * this.skillList[0].cooldown));
		
		myAnimator.SetInteger("AttackType", 0);
		
		yield return new WaitForSeconds(waitTime);

		mobMover.TargetToLookAt = null;
		
		inAction = false;
	}
	
	/// <summary>
	/// Ignored when the mob is dead or taking damage; the direction is taken from the facing at the
	/// moment of release.
	/// </summary>
	protected virtual void ReleaseProjectile()
	{
		if (healthHandler.Dead || takingDamage)
			return;

		basicAttacksHandler[basicAttacks.availableObjects[0]].Direction = myTransform.forward;
		
		basicAttacks.Spawn(placeholderProjectile.position, myTransform.rotation);
	}
}
