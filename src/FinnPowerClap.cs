/*
 * Performs a clap attack. Awake pools one instant hit object under the shared player holder and
 * sizes and arms it from the first skill entry. CallSkill starts RunSkill, which hides the weapon
 * in hand, locks movement, aims or locks rotation and plays the clap animation. It releases
 * control at 60% of the clip and restores the weapon and locks at 80%. PowerClapDamage plays the
 * clap sound and spawns the hit at a projectile placeholder, with the pushback origin set to the
 * caster's position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DarkTonic.MasterAudio;


public class FinnPowerClap : SkillTemplate {
	#region components
	ObjectRecycler skillAttacks;
	InstantAttackHandler[] skillAttacksHandler;
		
	Transform myTransform;
	FinnSkillHandler finnSkillHandler;
	#endregion
	
	
	#region initKeeper
	protected override void Awake() {
		skillId = 10005;
		base.Awake();
		
		myTransform = transform;	
		finnSkillHandler = skillHandler as FinnSkillHandler;
		
		//skill attack
		skillAttacks = new ObjectRecycler();
		skillAttacks.CreatePool("_PlayerHolder", "Player-PowerClap", skillList[0].prefabs[0], 1);
		
		skillAttacksHandler = new InstantAttackHandler[skillAttacks.all.Count];
		for(byte i = 0; i < skillAttacks.all.Count; i++) {
			skillAttacksHandler[i] = skillAttacks.all[i].GetComponent<InstantAttackHandler>();
			skillAttacksHandler[i].Damage = skillList[0].damage;
			skillAttacksHandler[i].Force = skillList[0].force;
			skillAttacksHandler[i].AttackHandlerDuration = 3;
			// The scale is twice the radius on every axis, so radius 1.5 gives 3, 3, 3.
			skillAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[0].radius*2, skillList[0].radius*2, skillList[0].radius*2);
			skillAttacksHandler[i].CasterHealthHandler = skillHandler.HPHandler;
			skillAttacksHandler[i].CanProc = true;
			skillAttacksHandler[i].CasterSkillHandler = skillHandler;
			if(skillList[0].debuffs != null) {
				skillAttacksHandler[i].DebuffList(skillList[0].debuffs);
			}
		}
		
		NewLevelLoaded();
	}
	
	void NewLevelLoaded() {
		//if master audio creator doesn't exist then instantiate it
		if(!MasterAudio.SoundGroupExists("Finn-Clap")) {
			Object.Instantiate((GameObject)Resources.Load("Finn-Clap-SG-Creator", typeof(GameObject)));	
		}
	}
	#endregion
	
	#region skillKeepers
	public override void CallSkill (Vector3 targetPosition) {
		base.CallSkill(targetPosition);
		StartCoroutine(RunSkill(targetPosition));
	}
	
	IEnumerator RunSkill(Vector3 targetPosition) {
		skillHandler.InAction = true;
		
		// The active weapon is hidden during the clap and shown again by the same isPrimaryWeapon
		// test at the end.
		if(skillHandler.playerCharHandler.isPrimaryWeapon) {
			skillHandler.playerCharHandler.PrimaryWeapon.SetActive(false);
		} else {
			skillHandler.playerCharHandler.SecondaryWeapon.SetActive(false);
		}
		
		StartCoroutine(skillHandler.RunSpecialCooldown(skillList[0].cooldown));
		IngameHandler.Instance.StartCooldown(2, skillList[0].cooldown);
		
		
		skillHandler.HPHandler.ApplyMovementLock();
		// A zero target freezes rotation, while any other target becomes the look-at point. Each
		// is undone at the end.
		if(targetPosition == Vector3.zero) {
			skillHandler.HPHandler.ApplyRotationLock();
		} else {
			skillHandler.CharMover.PositionToLookAt = targetPosition;
		}
		
		skillHandler.MyAnimator.SetInteger("SkillType", 1); //play skill animation

		yield return null;
		
		// After one frame the animator is moving toward the clap state, so the next state on layer
		// 2 gives its clip length.
		float waitTime = skillHandler.MyAnimator.GetNextAnimatorStateInfo(2).length;
		
		skillHandler.MyAnimator.SetInteger("SkillType", 0);
		
		// With a 1.2 s clip, InAction clears at 0.72 s and the weapon and locks return at 0.96 s.
		yield return new WaitForSeconds(waitTime*0.6f);
		skillHandler.InAction = false;
		yield return new WaitForSeconds(waitTime*0.2f);
		
		if(skillHandler.playerCharHandler.isPrimaryWeapon) {
			skillHandler.playerCharHandler.PrimaryWeapon.SetActive(true);
		} else {
			skillHandler.playerCharHandler.SecondaryWeapon.SetActive(true);
		}
		
		if(targetPosition == Vector3.zero) {
			skillHandler.HPHandler.RemoveRotationLock();
		} else {
			skillHandler.CharMover.PositionToLookAt = Vector3.zero;
		}
		
		skillHandler.HPHandler.RemoveMovementLock();
	}
	
	void PowerClapDamage() {
		MasterAudio.PlaySoundAndForget("Finn-Clap");
		// The pushback origin is the caster's position, while the hit spawns at the sixth
		// projectile placeholder, so the two points differ. The handler at availableObjects[0]
		// shares the pool's order.
		skillAttacksHandler[skillAttacks.availableObjects[0]].PushbackOrigin = myTransform.position;
		skillAttacks.Spawn(finnSkillHandler.projectilePlaceholders[5].position, myTransform.rotation);
	}
	#endregion
}
