/*
 * Drops a lingering damage area at the caster. Awake pools one lasting attack object, flattens it
 * to the skill radius and gives it the tick count and interval from the first skill entry.
 * CallSkill starts RunSkill, which hides the weapon in hand, locks movement, aims or locks
 * rotation and plays the animation. Afterwards it restores the same weapon and lifts the locks.
 * PoisonCloudDamage plays the sound and spawns the area at the caster's position and facing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DarkTonic.MasterAudio;


public class FinnPoisonCloud : SkillTemplate {
	#region components
	ObjectRecycler skillAttacks;
	LastingAttackHandler[] skillAttacksHandler;
		
	Transform myTransform;
	FinnSkillHandler finnSkillHandler;
	#endregion
	
	
	#region initKeeper
	protected override void Awake() {
		skillId = 10023;
		base.Awake();
		
		myTransform = transform;
		finnSkillHandler = skillHandler as FinnSkillHandler;
		
		//skill attack
		skillAttacks = new ObjectRecycler();
		skillAttacks.CreatePool("_PlayerHolder", "Player-PoisonCloud", skillList[0].prefabs[0], 1);
		
		skillAttacksHandler = new LastingAttackHandler[skillAttacks.all.Count];
		for(byte i = 0; i < skillAttacks.all.Count; i++) {
			skillAttacksHandler[i] = skillAttacks.all[i].GetComponent<LastingAttackHandler>();
			skillAttacksHandler[i].Damage = skillList[0].damage;
			skillAttacksHandler[i].AttackHandlerDuration = 3;
			// The object is scaled by the radius on x and z but kept at 1 on y, so radius 4 gives
			// 4, 1, 4. The radius is not doubled, unlike in the instant-hit skills.
			skillAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[0].radius, 1, skillList[0].radius);
			skillAttacksHandler[i].CasterHealthHandler = skillHandler.HPHandler;
			skillAttacksHandler[i].CanProc = true;
			skillAttacksHandler[i].CasterSkillHandler = skillHandler;
			// The float tick setting is rounded to a whole count, so 4.6 becomes 5.
			skillAttacksHandler[i].Ticks = Mathf.RoundToInt(skillList[0].ticks);
			skillAttacksHandler[i].TickTime = skillList[0].timePerTicks;
			if(skillList[0].debuffs != null) {
				skillAttacksHandler[i].DebuffList(skillList[0].debuffs);
			}
		}
		
		NewLevelLoaded();
	}
	
	void NewLevelLoaded() {
		//if master audio creator doesn't exist then instantiate it
		if(!MasterAudio.SoundGroupExists("Finn-Fart")) {
			Object.Instantiate((GameObject)Resources.Load("Finn-Fart-SG-Creator", typeof(GameObject)));	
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
		
		// Whichever weapon is active is hidden for the cast. The same isPrimaryWeapon test after
		// the waits shows it again.
		if(skillHandler.playerCharHandler.isPrimaryWeapon) {
			skillHandler.playerCharHandler.PrimaryWeapon.SetActive(false);
		} else {
			skillHandler.playerCharHandler.SecondaryWeapon.SetActive(false);
		}
		
		StartCoroutine(skillHandler.RunSpecialCooldown(skillList[0].cooldown));
		IngameHandler.Instance.StartCooldown(2, skillList[0].cooldown);	
			
			
		skillHandler.HPHandler.ApplyMovementLock();
		// A zero target freezes rotation, while any other target becomes the look-at point. Both
		// are reverted at the end.
		if(targetPosition == Vector3.zero) {
			skillHandler.HPHandler.ApplyRotationLock();
		} else {
			skillHandler.CharMover.PositionToLookAt = targetPosition;
		}
		
		skillHandler.MyAnimator.SetInteger("SkillType", 2); //play skill animation

		yield return null;
		
		// The frame yielded above lets the animator start the transition, so layer 2's next state
		// holds the cast clip and its length.
		float waitTime = skillHandler.MyAnimator.GetNextAnimatorStateInfo(2).length;
		
		skillHandler.MyAnimator.SetInteger("SkillType", 0);
		
		// With a 1 s clip, InAction clears at 0.6 s and the weapon and locks return at 0.8 s.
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
	
	void PoisonCloudDamage() {
		MasterAudio.PlaySoundAndForget("Finn-Fart");
		// Unlike the instant-hit skills, no pushback origin or force is set. The area spawns at
		// the caster's position and rotation.
		skillAttacks.Spawn(myTransform.position, myTransform.rotation);
	}
	#endregion
}
