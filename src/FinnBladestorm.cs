/*
 * Runs a spinning area attack tied to the caster. Awake builds a pool of hit objects, one per
 * rounded tick, and sets each one up from the first skill entry. It also places the pool's holder
 * at the character. CallSkill starts RunSkill, which locks rotation, plays the looping sound and
 * animation, waits ticks × timePerTicks seconds and then restores the weapons. BladestormDamage
 * spawns one hit at the caster each time it runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DarkTonic.MasterAudio;


public class FinnBladestorm : SkillTemplate {
	#region components
	ObjectRecycler skillAttacks;
	InstantAttackHandler[] skillAttacksHandler;
		
	Transform myTransform;
	FinnSkillHandler finnSkillHandler;
	#endregion

	
	#region initKeeper
	protected override void Awake() {
		skillId = 10041;	
		base.Awake();
		
		myTransform = transform;
		finnSkillHandler = skillHandler as FinnSkillHandler;
		
		//skill attack
		skillAttacks = new ObjectRecycler();
		// The pool size is the tick count rounded to a whole number, so ticks 4.6 gives 5 hit
		// objects, one per tick of a cast.
		skillAttacks.CreatePool("Player-Bladestorm", skillList[0].prefabs[0], Mathf.RoundToInt(skillList[0].ticks));
		// The first object's parent is the pool holder. Moving the holder under the caster at zero
		// local position makes the pooled hits sit at the character while it moves.
		skillAttacks.all[0].transform.parent.parent = myTransform;
		skillAttacks.all[0].transform.parent.localPosition = Vector3.zero;
		
		skillAttacksHandler = new InstantAttackHandler[skillAttacks.all.Count];
		for(byte i = 0; i < skillAttacks.all.Count; i++) {
			skillAttacksHandler[i] = skillAttacks.all[i].GetComponent<InstantAttackHandler>();
			skillAttacksHandler[i].Damage = skillList[0].damage;
			skillAttacksHandler[i].Force = skillList[0].force;
			skillAttacksHandler[i].AttackHandlerDuration = 0.5f;
			// The scale is twice the radius on every axis, so radius 2.5 gives 5, 5, 5.
			skillAttacksHandler[i].gameObject.transform.localScale = new Vector3(skillList[0].radius*2, skillList[0].radius*2, skillList[0].radius*2);
			skillAttacksHandler[i].CasterHealthHandler = skillHandler.HPHandler;
			skillAttacksHandler[i].CanProc = true;
			skillAttacksHandler[i].CasterSkillHandler = skillHandler;
			skillAttacksHandler[i].InitializeSounds(skillList[0]);
			if(skillList[0].debuffs != null) {
				skillAttacksHandler[i].DebuffList(skillList[0].debuffs);
			}
		}
		
		NewLevelLoaded();
	}
		
	/// <summary>
	/// The sound-group creator prefab is instantiated only when the group is missing, so calling
	/// this again adds no duplicate.
	/// </summary>
	void NewLevelLoaded() {
		//if master audio creator doesn't exist then instantiate it
		if(!MasterAudio.SoundGroupExists("Finn-Bladestorm")) {
			Object.Instantiate((GameObject)Resources.Load("Finn-Bladestorm-SG-Creator", typeof(GameObject)));	
		}
	}
	#endregion
	

	#region skillKeepers
	public override void CallSkill (Vector3 targetPosition) {
		base.CallSkill(targetPosition);
		// base.CallSkill runs first. The timed sequence then runs as a coroutine, so this call
		// returns at once.
		StartCoroutine(RunSkill(targetPosition));
	}
	
	IEnumerator RunSkill(Vector3 targetPosition) {
		skillHandler.InAction = true;
		
		// The primary weapon is shown and the secondary hidden for the spin, whichever one was in
		// hand. The end of RunSkill reverses this only when the secondary was the active weapon.
		skillHandler.playerCharHandler.PrimaryWeapon.SetActive(true);
		if(skillHandler.playerCharHandler.SecondaryWeapon != null) {
			skillHandler.playerCharHandler.SecondaryWeapon.SetActive(false);
		}
		
		StartCoroutine(skillHandler.RunSpecialCooldown(skillList[0].cooldown));
		IngameHandler.Instance.StartCooldown(2, skillList[0].cooldown);
	
		// Only rotation is locked here; no movement lock is applied, unlike the other skills.
		skillHandler.HPHandler.ApplyRotationLock();
		
		skillHandler.MyAnimator.SetInteger("SkillType", 3); //play skill animation
		MasterAudio.PlaySound3DFollowTransform("Finn-Bladestorm", myTransform);
		
		yield return null;
		
		// The wait covers every tick, so 5 ticks at 0.4 s each keeps the skill running for 2 s.
		float waitTime = skillList[0].ticks*skillList[0].timePerTicks;
		
		yield return new WaitForSeconds(waitTime);
		
		// This stops the looping 3D sound started above, which follows this transform, before the
		// animation parameter is reset.
		MasterAudio.StopSoundGroupOfTransform(myTransform, "Finn-Bladestorm");
		skillHandler.MyAnimator.SetInteger("SkillType", 0);
		skillHandler.InAction = false;
		
		if(!skillHandler.playerCharHandler.isPrimaryWeapon) {
			skillHandler.playerCharHandler.PrimaryWeapon.SetActive(false);
			skillHandler.playerCharHandler.SecondaryWeapon.SetActive(true);
		}
		
		skillHandler.HPHandler.RemoveRotationLock();
	}
	
	void BladestormDamage() {
		// availableObjects[0] is used as an index into the handler array, which was built in the
		// same order as the pool. This sets the pushback origin, the caster's current position, on
		// the next available object before it is spawned.
		skillAttacksHandler[skillAttacks.availableObjects[0]].PushbackOrigin = myTransform.position;
		skillAttacks.SpawnLocal(Vector3.zero, Quaternion.identity);
	}
	#endregion
}
