using UnityEngine;
using System.Collections;

/// <summary>
/// Skill handler for this hero: pooled melee hits, a wider spin hit, a ranged projectile pool sized
/// by weapon type, and the ammo and cooldown rules for them.
/// </summary>
public class FinnSkillHandler : PlayerSkillHandler {
	
	// Sound properties
	public string swooshAroundSG;
	public string swooshBodyAroundSG;

	// Basic Attack properties
	ObjectRecycler basicAttacks;
	InstantAttackHandler[] basicAttacksHandler;

	ObjectRecycler basicAttackAround;
	InstantAttackHandler[] basicAttackAroundHandler;
	
	int lastRandomAttack;
	bool microCooldown;

	// Ranged Attack properties
	ObjectRecycler rangedAttacks;
	MissileAttackHandler[] rangedAttacksHandler;
	int prefabsToInstantiate;
	public Transform[] projectilePlaceholders;
	Vector3 rangedTargetProjectile;
	int teste;
	bool hasShot;

	#region Initialization
    
	/// <summary>
	/// skillList order matters: index 0 is the melee weapon and index 1 the ranged weapon, if one
	/// is present. Every other method indexes it this way.
	/// </summary>
	protected override void Awake () {
		// Load basic attack stuff
		base.Awake();
		
		// Add skills
		for (byte i=0; i<PlayerStats.currentCharacter.meleeWeapons.Length; i++) {
			if (PlayerStats.currentCharacter.meleeWeapons[i].weaponEquipped) {
				skillList.Add(PlayerStats.currentCharacter.meleeWeapons[i].weaponInfos);
				break;
			}
		}
		for (byte i=0; i<PlayerStats.currentCharacter.rangedWeapons.Length; i++) {
			if (PlayerStats.currentCharacter.rangedWeapons[i].weaponEquipped) {
				skillList.Add(PlayerStats.currentCharacter.rangedWeapons[i].weaponInfos);
				break;
			}
		}
		
		// Generate basic attack objects
		basicAttacks = new ObjectRecycler();
		// Twelve pooled hits allow several swings to overlap. Their scale follows the weapon
		// radius.
		basicAttacks.CreatePool("_PlayerHolder","Player-BasicAttack",skillList[0].prefabs[0],12);
		
		// Initialize basic attacks properties
		basicAttacksHandler = new InstantAttackHandler[basicAttacks.all.Count];
		for (byte i=0; i<basicAttacks.all.Count; i++) {
			basicAttacksHandler[i] = basicAttacks.all[i].GetComponent<InstantAttackHandler>();
			basicAttacksHandler[i].Damage = skillList[0].damage;
			basicAttacksHandler[i].Force = skillList[0].force;
			basicAttacksHandler[i].AttackHandlerDuration = 1f;
			basicAttacksHandler[i].gameObject.transform.localScale = new Vector3( skillList[0].radius, skillList[0].radius, skillList[0].radius );

			basicAttacksHandler[i].CasterHealthHandler = healthHandler;
			basicAttacksHandler[i].CanProc = true;
			basicAttacksHandler[i].CasterSkillHandler = this;
			basicAttacksHandler[i].InitializeSounds( skillList[0] );

			if (skillList[0].debuffs != null) {
				basicAttacksHandler[i].DebuffList(skillList[0].debuffs);
			}
		}
		
		// Generate around basic attack objects
		basicAttackAround = new ObjectRecycler();
		// The spin hit uses the second melee prefab at twice the radius, for example a radius of
		// 1.5 gives a scale of 3.
		basicAttackAround.CreatePool("_PlayerHolder","Player-BasicAttack",skillList[0].prefabs[1],3);
		
		// Initialize basic attacks properties
		basicAttackAroundHandler = new InstantAttackHandler[basicAttackAround.all.Count];
		for (byte i=0; i<basicAttackAround.all.Count; i++) {
			basicAttackAroundHandler[i] = basicAttackAround.all[i].GetComponent<InstantAttackHandler>();
			basicAttackAroundHandler[i].Damage = skillList[0].damage;
			basicAttackAroundHandler[i].Force = skillList[0].force;
			basicAttackAroundHandler[i].AttackHandlerDuration = 1f;
			basicAttackAroundHandler[i].gameObject.transform.localScale = new Vector3( skillList[0].radius*2, skillList[0].radius*2, skillList[0].radius*2 );
			
			basicAttackAroundHandler[i].CasterHealthHandler = healthHandler;
			basicAttackAroundHandler[i].CanProc = true;
			basicAttackAroundHandler[i].CasterSkillHandler = this;
			basicAttackAroundHandler[i].InitializeSounds( skillList[0] );

			if (skillList[0].debuffs != null) {
				basicAttackAroundHandler[i].DebuffList(skillList[0].debuffs);
			}
		}
	}
	
	/// <summary>
	/// Start runs after all Awake calls, so playerCharHandler's SecondaryWeaponIndex is set by the
	/// time it is read here.
	/// </summary>
	protected override void Start() {
		// Perform base starts
		base.Start();
		
		// Initializing ranged attack if it exists
		if (skillList.Count > 1) {
			// Pool size per ranged weapon type. A type not listed leaves prefabsToInstantiate at
			// 0, which gives an empty pool.
			switch ( playerCharHandler.SecondaryWeaponIndex ) {
			case 1: prefabsToInstantiate = 5; break;
			case 2: prefabsToInstantiate = 3; break;
			case 3: prefabsToInstantiate = 20; break;
			case 4: prefabsToInstantiate = 20; break;
			case 5: prefabsToInstantiate = 2; break;
			}
			
			// Generate basic attack objects
			rangedAttacks = new ObjectRecycler();
			rangedAttacks.CreatePool("_PlayerHolder","Finn-RangedAttack", skillList[1].prefabs[0], prefabsToInstantiate);
			
			// Initialize basic attacks properties
			rangedAttacksHandler = new MissileAttackHandler[rangedAttacks.all.Count];
			for (byte i=0; i<rangedAttacks.all.Count; i++) {
				rangedAttacksHandler[i] = rangedAttacks.all[i].GetComponent<MissileAttackHandler>();
				rangedAttacksHandler[i].Damage = skillList[1].damage;
				rangedAttacksHandler[i].Range = skillList[1].range;
				rangedAttacksHandler[i].Speed = skillList[1].speed;
				
				// Types 2 and 3 pass through targets instead of being destroyed on contact.
				if (playerCharHandler.SecondaryWeaponIndex == 3 || playerCharHandler.SecondaryWeaponIndex == 2) {
					rangedAttacksHandler[i].DestroyOnContact = false;
				}
				
				rangedAttacksHandler[i].CasterHealthHandler = healthHandler;
				rangedAttacksHandler[i].CanProc = true;
				rangedAttacksHandler[i].CasterSkillHandler = this;
				rangedAttacksHandler[i].InitializeSounds( skillList[1] );
				
				secondaryCooldownOriginal = skillList[1].cooldown;
				// Attack speed shortens the cooldown, for example a cooldown of 2 s with
				// attackSpeed 0.5 gives 2 / 1.5, about 1.33 s.
				secondaryCooldown = secondaryCooldownOriginal / (1+PlayerStats.playerAttributes.attackSpeed);
				
				if (skillList[1].debuffs != null) {
					rangedAttacksHandler[i].DebuffList(skillList[1].debuffs);
				}
			}
		}
	}

	protected override void OnEnable() {
		// Perform base activation
		base.OnEnable();
		
		// Am I ready for action?
		secondaryOnCooldown = false;
	}
	
	/// <summary>
	/// Only the first pooled handler of each kind is given sounds again after a level load.
	/// </summary>
	public override void LevelWasLoaded () {
		base.LevelWasLoaded();
		
		// Send new information to audio handlers
		basicAttacksHandler[0].InitializeSounds(skillList[0]);
		basicAttackAroundHandler[0].InitializeSounds(skillList[0]);
		
		if (skillList.Count >= 2) {
			rangedAttacksHandler[0].InitializeSounds(skillList[1]);
		}
			
		// Also, send message to specialSkill
		SendMessage("NewLevelLoaded",SendMessageOptions.DontRequireReceiver);
	}

	#endregion
	
	#region Call attack
    // Call method for attacks
	public override bool CallAttack(int atkIndex, Vector3 targetPosition) {
		// Run base call attack. If false, return false and end method.
		if (!base.CallAttack(atkIndex,targetPosition))
			return false;
		
		// Running call attack script for each possibilities
		switch ( atkIndex ) {
		// Index 0 is the melee attack, 1 to 5 are the ranged weapon types and 10 is the special
		// skill. Any other index does nothing but still returns true.
		case 0: StartCoroutine( RunBasicAttack(targetPosition) ); break;
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
			// Ammo is looked up at the weapon type minus one, so ranged type n must sit at
			// rangedWeapons[n-1].
			if (PlayerStats.currentCharacter.rangedWeapons[playerCharHandler.SecondaryWeaponIndex-1].weaponCurrentAmmo > 0) {
				if (!secondaryOnCooldown) {
					StartCoroutine( LaunchRangedAttack(targetPosition) );
				} else {
					IngameHandler.Instance.DisplayMessage( LanguageDictionary.genericStrings[102] );
				}
			} else {
				IngameHandler.Instance.DisplayMessage( LanguageDictionary.genericStrings[103] );
			}
			break;
		case 10:
			// Checking if mySkill is null
			if (mySkill != null) {
				if (!specialOnCooldown) {			
					mySkill.CallSkill(targetPosition);
				} else {
					IngameHandler.Instance.DisplayMessage( LanguageDictionary.genericStrings[101] );
				}
			}
			break;
		}
		
		// Return everything's true!
		return true;
	}
	
	#endregion

	#region Melee attack

	// Basic Attack
	IEnumerator RunBasicAttack( Vector3 targetPosition ) {
		// Enter action state
		inAction = true;

		// Apply lock on rotation
		healthHandler.ApplyMovementLock();
		// A zero target means there is no aim point, so rotation is locked instead of turning
		// toward a target.
		if (targetPosition == Vector3.zero) {
			// Apply lock on rotation
			healthHandler.ApplyRotationLock();
		} else {
			// Set target for mover
			charMover.PositionToLookAt = targetPosition; 
		}
		
		// Trigger attack
		int attackType = Random.Range(1,7);
		// Picks a new attack animation from 1 to 6 that differs from the previous one.
		while (attackType == lastRandomAttack) {
			attackType = Random.Range(1,7);
		}
		lastRandomAttack = attackType;
		myAnimator.SetInteger("AttackType",attackType);
		
		// And wait a bit
		yield return null;
		// Next-state info is read after waiting one frame, once the animator has started the
		// transition; layer 2 holds the attacks.
		float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
		
		// Start cooldown GUI
		IngameHandler.Instance.StartCooldown(0,waitTime*0.6f);
		
		// Force reset for attack animation
		myAnimator.SetInteger("AttackType",0);
		
		// Wait a little bit for the actual deal damage only
		yield return new WaitForSeconds( waitTime*0.6f );
		
		// Exit action state
		inAction = false;
		
		// And wait a bit more
		yield return new WaitForSeconds( waitTime*0.2f );
		
		// Remove movelock
		if (targetPosition == Vector3.zero) {
			// Apply lock on rotation
			healthHandler.RemoveRotationLock();
		} else {
			// Remove target for mover
			charMover.PositionToLookAt = Vector3.zero; 
		}
		healthHandler.RemoveMovementLock();
	}
	
	// Basic attack animation event call
	void DealDamage() {
		// The 0.1 s micro cooldown keeps repeated animation events from spawning several hits in
		// one swing.
		if (!microCooldown) {
			StartCoroutine(RunMicroCooldown());
			
			basicAttacks.Spawn(myTransform.position,myTransform.rotation);
			
			MasterAudio.PlaySoundAndForget("Finn-Attack");
		}
	}
	
	// Basic attack around animation event call
	void DealDamageAround() {
		if (!microCooldown) {
			StartCoroutine(RunMicroCooldown());
			basicAttackAround.Spawn(myTransform.position,myTransform.rotation);
		}
	}
	
	#endregion

	#region Ranged attack
	
	// Ranged Attack
	IEnumerator LaunchRangedAttack( Vector3 targetPosition ) {
		// Start cooldown
		StartCoroutine(RunSecondaryCooldown());
		
		// Enter action state
		inAction = true;
		
		// Apply lock on rotation
		healthHandler.ApplyMovementLock();
		if (targetPosition == Vector3.zero) {
			// Apply lock on rotation
			healthHandler.ApplyRotationLock();
		} else {
			// Set target for mover
			charMover.PositionToLookAt = targetPosition; 
		}
		
		// Trigger attack
		myAnimator.SetTrigger("Shoot");
		
		// Stored here so the LaunchProjectile animation event can aim at it later.
		rangedTargetProjectile = targetPosition;
		
		// Decrease weapon ammo
		PlayerStats.ExpendAmmo( playerCharHandler.SecondaryWeaponIndex-1 );
		
		// And wait a bit
		yield return null;
		// Read one frame after the Shoot trigger, as in the melee attack.
		float waitTime = myAnimator.GetNextAnimatorStateInfo(2).length;
		
		// Start cooldown GUI
		if ( secondaryCooldown < waitTime*0.6f ) {
			IngameHandler.Instance.StartCooldown(1,waitTime*0.6f);
		} else {
			IngameHandler.Instance.StartCooldown(1,secondaryCooldown);
		}
		
		// Wait a little bit for the actual deal damage only
		yield return new WaitForSeconds( waitTime*0.6f );
		
		// Exit action state
		inAction = false;
		// Re-arms LaunchProjectile for the next shot.
		hasShot = false;

		// And wait a bit more
		yield return new WaitForSeconds( waitTime*0.2f );
		
		// Remove movelock
		if (targetPosition == Vector3.zero) {
			// Apply lock on rotation
			healthHandler.RemoveRotationLock();
		} else {
			// Remove target for mover
			charMover.PositionToLookAt = Vector3.zero; 
		}
		// Lock removal mirrors the branch taken at the start, so each lock applied is released
		// exactly once.
		healthHandler.RemoveMovementLock();
	}
	
	// Ranged attack animation event call
	void LaunchProjectile() {

		// Prevent owerwriting
		if (hasShot)
			return;

		// Prevent spam shots
		if (microCooldown)
			return;

		// Prevent an infite loop of spamming bullets
		StartCoroutine(RunMicroCooldown());

		// Avoid recallings
		hasShot = true;

		// A zero target (the attack key) has no aim point, so the shot goes straight ahead
		if (rangedTargetProjectile == Vector3.zero)
			rangedTargetProjectile = projectilePlaceholders[playerCharHandler.SecondaryWeaponIndex-1].position + myTransform.forward;

		// Set same height
		rangedTargetProjectile.y = projectilePlaceholders[playerCharHandler.SecondaryWeaponIndex-1].position.y;
		
		// Direction to fire
		rangedAttacksHandler[ rangedAttacks.availableObjects[0] ].Direction = (rangedTargetProjectile - projectilePlaceholders[playerCharHandler.SecondaryWeaponIndex-1].position).normalized;
		
		// Instantiate
		rangedAttacks.Spawn( projectilePlaceholders[playerCharHandler.SecondaryWeaponIndex-1].position, Quaternion.identity );
		
		// Reset position
		rangedTargetProjectile = Vector3.zero;
	}

	#endregion

	#region Sound Effects
	
	// PlaySwooshAroundSound
	public void PlaySwooshAroundSound() {
		MasterAudio.PlaySound3DAndForget(swooshAroundSG,myTransform);
	}
	
	public void PlaySwooshBodySpinSound() {
		MasterAudio.PlaySound3DAndForget(swooshBodyAroundSG,myTransform);
	}
	
	#endregion

	/// <summary>
	/// Blocks hit and projectile spawns for 0.1 s after each one.
	/// </summary>
	IEnumerator RunMicroCooldown() {
		microCooldown = true;
		yield return new WaitForSeconds(0.1f);
		microCooldown = false;
	}
}
