/*
 * Performs a slam that damages the area around the caster. Awake pools one instant hit object
 * under a shared player holder, sizes and arms it from the first skill entry, and makes sure its
 * sound group exists. CallSkill starts RunSkill, which shows the primary weapon, locks movement,
 * aims or locks rotation, and plays the slam animation and sound. It releases control at 60% of
 * the clip and the locks at 80%. SlamDamage plays the impact sound and spawns the hit at the
 * caster's position and facing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DarkTonic.MasterAudio;

public class FinnGroundSlam : SkillTemplate {
	#region components
	ObjectRecycler skillAttacks;
	InstantAttackHandler[] skillAttacksHandler;
		
	Transform myTransform;
	FinnSkillHandler finnSkillHandler;
	#endregion
	
	
	#region initKeeper
	protected override void Awake() {
		skillId = 10016;
		base.Awake();
		
		myTransform = transform;
		finnSkillHandler = skillHandler as FinnSkillHandler;
		
		//skill attack
		skillAttacks = new ObjectRecycler();
		// A single hit object is pooled. Unlike in the bladestorm pool, its holder is not moved
		// under the caster, so each spawn is given a world position.
		skillAttacks.CreatePool("_PlayerHolder", "Player-GroundSlam", skillList[0].prefabs[0], 1);
		
		skillAttacksHandler = new InstantAttackHandler[skillAttacks.all.Count];
		for(byte i = 0; i < skillAttacks.all.Count; i++) {
			skillAttacksHandler[i] = skillAttacks.all[i].GetComponent<InstantAttackHandler>();
			skillAttacksHandler[i].Damage = skillList[0].damage;
			skillAttacksHandler[i].Force = skillList[0].force;
			skillAttacksHandler[i].AttackHandlerDuration = 3;
			// The scale is twice the radius on every axis, so radius 3 gives 6, 6, 6.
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
	
	/// <summary>
	/// The creator prefab is instantiated only when the sound group does not exist yet.
	/// </summary>
	void NewLevelLoaded() {
		//if master audio creator doesn't exist then instantiate it
		if(!MasterAudio.SoundGroupExists("Finn-Slam")) {
			Object.Instantiate((GameObject)Resources.Load("Finn-Slam-SG-Creator", typeof(GameObject)));	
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
		
		// The slam always uses the primary weapon. The secondary is hidden, then swapped back
		// after the animation if it was the active one.
		skillHandler.playerCharHandler.PrimaryWeapon.SetActive(true);
		if(skillHandler.playerCharHandler.SecondaryWeapon != null) {
			skillHandler.playerCharHandler.SecondaryWeapon.SetActive(false);
		}
		
		StartCoroutine(skillHandler.RunSpecialCooldown(skillList[0].cooldown));
		IngameHandler.Instance.StartCooldown(2, skillList[0].cooldown);
				
		skillHandler.HPHandler.ApplyMovementLock();
		// A zero target freezes rotation, while any other target becomes the look-at point. Both
		// are undone at the end.
		if(targetPosition == Vector3.zero) {
			skillHandler.HPHandler.ApplyRotationLock();
		} else {
			skillHandler.CharMover.PositionToLookAt = targetPosition;
		}
		
		skillHandler.MyAnimator.SetInteger("SkillType", 4); //play skill animation

		yield return null;
		
		// The slam sound starts one frame in, alongside the animation. The impact sound plays
		// separately from SlamDamage.
		MasterAudio.PlaySoundAndForget("Finn-Slam");
		
		// The one-frame yield above lets the animator begin the skill transition, so layer 2's
		// next state gives the slam clip's length.
		float waitTime = skillHandler.MyAnimator.GetNextAnimatorStateInfo(2).length;
		
		skillHandler.MyAnimator.SetInteger("SkillType", 0);
		
		// With a 2 s clip, InAction clears at 1.2 s and the weapons and locks are restored at 1.6
		// s.
		yield return new WaitForSeconds(waitTime*0.6f);
		skillHandler.InAction = false;
		yield return new WaitForSeconds(waitTime*0.2f);
		
		if(!skillHandler.playerCharHandler.isPrimaryWeapon) {
			skillHandler.playerCharHandler.PrimaryWeapon.SetActive(false);
			skillHandler.playerCharHandler.SecondaryWeapon.SetActive(true);
		}
		
		if(targetPosition == Vector3.zero) {
			skillHandler.HPHandler.RemoveRotationLock();
		} else {
			skillHandler.CharMover.PositionToLookAt = Vector3.zero;
		}
		
		skillHandler.HPHandler.RemoveMovementLock();
	}
	
	void SlamDamage() {
		MasterAudio.PlaySoundAndForget("Finn-Slam-Damage");
		// The handler at availableObjects[0] shares the pool's order, so the pushback origin is
		// set on the object that the next spawn is expected to use.
		skillAttacksHandler[skillAttacks.availableObjects[0]].PushbackOrigin = myTransform.position;
		skillAttacks.Spawn(myTransform.position, myTransform.rotation);
	}
	#endregion
}
