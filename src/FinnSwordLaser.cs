using UnityEngine;
using System.Collections;

/// <summary>
/// Special skill: a single pooled straight beam whose length along z is the skill range, spawned by
/// an animation event.
/// </summary>
public class FinnSwordLaser : SkillTemplate {

	// Skill attack properties
	ObjectRecycler skillAttacks;
	InstantAttackHandler[] skillAttacksHandler;

	Transform myTransform;
	FinnSkillHandler finnSkillHandler;

	protected override void Awake () {
		// Load skill ID
		skillId = 10054;
		
		// Load skill stuff
		base.Awake();
		
		myTransform = transform;
		// Null if the skill handler is not a FinnSkillHandler.
		finnSkillHandler = skillHandler as FinnSkillHandler;
		
		// Generate skill attack objects
		skillAttacks = new ObjectRecycler();
		// The pool holds one beam, so a second beam cannot start while the first is still active.
		skillAttacks.CreatePool("_PlayerHolder","Player-SwordLaser",skillList[0].prefabs[0],1);
		
		// Initialize skill attacks properties
		skillAttacksHandler = new InstantAttackHandler[skillAttacks.all.Count];
		for (byte i=0; i<skillAttacks.all.Count; i++) {
			skillAttacksHandler[i] = skillAttacks.all[i].GetComponent<InstantAttackHandler>();
			skillAttacksHandler[i].Damage = skillList[0].damage;
			skillAttacksHandler[i].Force = skillList[0].force;
			skillAttacksHandler[i].AttackHandlerDuration = 3f;
			skillAttacksHandler[i].gameObject.transform.localScale = new Vector3( 1, 1, skillList[0].range );
			
			skillAttacksHandler[i].CasterHealthHandler = skillHandler.HPHandler;
			skillAttacksHandler[i].CanProc = true;
			skillAttacksHandler[i].CasterSkillHandler = skillHandler;

			if (skillList[0].debuffs != null) {
				skillAttacksHandler[i].DebuffList(skillList[0].debuffs);
			}
		}
		
		// Called here as well, so the sound group exists from the first level on.
		NewLevelLoaded();
	}
	
	void NewLevelLoaded() {
		if (!MasterAudio.SoundGroupExists("Finn-SwordLaser")) {
			Instantiate( (GameObject) Resources.Load("Finn-SwordLaser-SG-Creator", typeof(GameObject)) );
		}
	}
	
	public override void CallSkill(Vector3 targetPosition) {
		// Perform base call skill
		base.CallSkill(targetPosition);
		
		// Run Skill coroutine
		StartCoroutine(RunSkill(targetPosition));
	}

	IEnumerator RunSkill(Vector3 targetPosition) {
		// Setting states
		skillHandler.InAction = true;
		
		// Ensure correct weapons on hands
		skillHandler.playerCharHandler.PrimaryWeapon.SetActive( true );

		// The secondary weapon is null when no ranged weapon is equipped.
		if (skillHandler.playerCharHandler.SecondaryWeapon != null) {
			skillHandler.playerCharHandler.SecondaryWeapon.SetActive( false );
		}


		// Start cooldown
		StartCoroutine(skillHandler.RunSpecialCooldown( skillList[0].cooldown ));
		// Cooldown slot 2 in the HUD is the special skill.
		IngameHandler.Instance.StartCooldown(2,skillList[0].cooldown);
		
		// Getting cool target, no?
		skillHandler.HPHandler.ApplyMovementLock();
		if (targetPosition == Vector3.zero) {
			// Apply lock on rotation
			skillHandler.HPHandler.ApplyRotationLock();
		} else {
			// Set target for mover
			skillHandler.CharMover.PositionToLookAt = targetPosition; 
		}
		
		// Lets call the final boss!
		skillHandler.MyAnimator.SetInteger("SkillType",6);

		// Aaand wait firing animation
		yield return null;
		
		// And wait a bit
		float waitTime = skillHandler.MyAnimator.GetNextAnimatorStateInfo(2).length;
		
		// Force reset for attack animation
		skillHandler.MyAnimator.SetInteger("SkillType",0);
		
		// Come on, little baby!
		yield return new WaitForSeconds( waitTime*0.25f );
		
		// Make big hada pow pow!
		MasterAudio.PlaySoundAndForget("Finn-SwordLaser");
		
		// Show show...!! Dramatic effect...!!
		yield return new WaitForSeconds( waitTime*0.35f );
		
		// Done?
		skillHandler.InAction = false;
		
		// And wait a bit more
		yield return new WaitForSeconds( waitTime*0.2f );
		
		// Restaure the original weaponds, if there are
		if (!skillHandler.playerCharHandler.isPrimaryWeapon) {
			// The ranged weapon is restored only if it was the active one before the skill.
			skillHandler.playerCharHandler.PrimaryWeapon.SetActive( false );
			skillHandler.playerCharHandler.SecondaryWeapon.SetActive( true );
		}
		
		// Remove movelock)
		if (targetPosition == Vector3.zero) {
			// Apply lock on rotation
			skillHandler.HPHandler.RemoveRotationLock();
		} else {
			// Remove target for mover
			skillHandler.CharMover.PositionToLookAt = Vector3.zero; 
		}
		skillHandler.HPHandler.RemoveMovementLock();
	}
	
	void StraightPowerDamage() {
		// The pushback origin is set on the object Spawn will take next, so index 0 of
		// availableObjects must be the one spawned.
		skillAttacksHandler[skillAttacks.availableObjects[0]].PushbackOrigin = myTransform.position;
		skillAttacks.Spawn(myTransform.position,myTransform.rotation);
	}
}
