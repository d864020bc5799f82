/*
 * A melee mob with a kick and a ground bash besides its basic attack. Awake builds two pools of
 * three copies of skill 0's first prefab, one set up with skill 1's damage, force and radius for
 * kicks and one with skill 2's values and debuffs for ground bashes. Every attack request goes to
 * attack 0, whose coroutine plays a random attack animation and sets cooldowns on all three
 * skills. Nothing here calls Kick or GroundBash, so they are reached by name.
 */
using UnityEngine;
using System.Collections;

public class TSkeletonSkillHandler : MobMeleeSkillHandler {
	public ParticleHandler groundBashParticles;

	protected ObjectRecycler kickAttacks;
	protected InstantAttackHandler[] kickAttacksHandler;
	
	protected ObjectRecycler groundAttacks;
	protected InstantAttackHandler[] groundAttacksHandler;

	//===================================================================================
	// PROTECTED
	//===================================================================================
	protected override void Awake () {
		base.Awake();

		kickAttacks = new ObjectRecycler();
		kickAttacks.CreatePool("_Projectiles", "Melee-BasicAttack", skillList[0].prefabs[0], 3);
		kickAttacksHandler = new InstantAttackHandler[kickAttacks.all.Count];
		// The handler array parallels the pool's all list, so one index reaches both a pooled
		// object and its cached handler.
		for(byte i=0;i<kickAttacks.all.Count;i++) {
			kickAttacksHandler[i] = kickAttacks.all[i].GetComponent<InstantAttackHandler>();
			kickAttacksHandler[i].Damage = skillList[1].damage;
			kickAttacksHandler[i].Force = skillList[1].force;
			kickAttacksHandler[i].AttackHandlerDuration = 1;
			// Radius is applied as a uniform scale of the attack object.
			kickAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[1].radius, skillList[1].radius, skillList[1].radius);
			kickAttacksHandler[i].CasterHealthHandler = healthHandler;
			kickAttacksHandler[i].CanProc = true;
			kickAttacksHandler[i].CasterSkillHandler = this;
		}

		groundAttacks = new ObjectRecycler();
		groundAttacks.CreatePool("_Projectiles", "Melee-BasicAttack", skillList[0].prefabs[0], 3);
		groundAttacksHandler = new InstantAttackHandler[groundAttacks.all.Count];
		for(byte i=0;i<groundAttacks.all.Count;i++) {
			groundAttacksHandler[i] = groundAttacks.all[i].GetComponent<InstantAttackHandler>();
			groundAttacksHandler[i].Damage = skillList[2].damage;
			groundAttacksHandler[i].Force = skillList[2].force;
			groundAttacksHandler[i].AttackHandlerDuration = 1;
			groundAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[2].radius, skillList[2].radius, skillList[2].radius);
			groundAttacksHandler[i].CasterHealthHandler = healthHandler;
			groundAttacksHandler[i].CanProc = true;
			groundAttacksHandler[i].CasterSkillHandler = this;
			
			if(skillList[2].debuffs != null) {
				groundAttacksHandler[i].DebuffList(skillList[2].debuffs);
			}
		}
	}

	// ===================================================================================
	// PUBLIC
	// ===================================================================================
	public override bool CallAttack(int atkIndex, Transform targetPosition) {
		// atkIndex is ignored; every request becomes the basic attack.
		return base.CallAttack(0, targetPosition);
	}

	protected override IEnumerator RunBasicAttack () {
		inAction = true;
		
		healthHandler.ApplyRotationLock();
		
		// Random.Range with ints excludes the upper bound, so the type is 1 through
		// basicAttackTypes.
		int attackType = Random.Range(1, basicAttackTypes+1);
		myAnimator.SetInteger("AttackType", attackType);

		yield return null;

		// Read after a one-frame yield so layer 2 has begun its transition; its length sets both
		// the wait and the cooldowns, e.g. 1.2 s with cooldown 2 gives 2.4 s on each skill.
		float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;

		StartCoroutine( TriggerCooldown(0, waitTime * skillList[0].cooldown) );
		StartCoroutine( TriggerCooldown(1, waitTime * skillList[0].cooldown) );
		StartCoroutine( TriggerCooldown(2, waitTime * skillList[0].cooldown) );

		// Reset to 0 once the transition length has been read.
		myAnimator.SetInteger("AttackType", 0);

		yield return new WaitForSeconds(waitTime);
		
		healthHandler.RemoveRotationLock();

		mobMover.TargetToLookAt = null;

		inAction = false;
	}

	void Kick() {
		if(healthHandler.Dead)
			return;
		
		if(takingDamage)
			return;

		// Before spawning, the caster's position becomes the pushback origin of the handler at the
		// first available index.
		kickAttacksHandler[kickAttacks.availableObjects[0]].PushbackOrigin = myTransform.position;
		kickAttacks.Spawn(myTransform.position, myTransform.rotation);
	}

	void GroundBash() {
		if(healthHandler.Dead)
			return;
		
		if(takingDamage)
			return;

		groundAttacksHandler[groundAttacks.availableObjects[0]].PushbackOrigin = myTransform.position;
		groundAttacks.Spawn(myTransform.position, myTransform.rotation);
	}

	public void GroundBashParticles() {
		groundBashParticles.Play(true);
	}
}
