/*
 * Builds the player character from PlayerStats. Awake instantiates the first equipped melee weapon
 * and the first equipped ranged weapon under the main-hand holder, and hides the ranged one.
 * OnEnable hooks stats, potion, interaction and weapon-switch events, which OnDisable unhooks. It
 * also starts a one-frame-delayed refresh of the skill handler, death sound group, animator weapon
 * parameters and HUD icons. Update tracks the closest interactive object so Interact can play the
 * matching animation. Death runs a timed game-over sequence, and the player is destroyed when the
 * HUD raises its finish-death event.
 */
using UnityEngine;
using System.Collections;

public class PlayerCharacterHandler : CharacterHandler {

	// Weapon properties
	GameObject primaryWeapon;
	/// <summary>
	/// Holds -1 when no melee weapon is equipped, otherwise the weapon's slot in meleeWeapons.
	/// </summary>
	int primaryWeaponEquipped = -1;
	int primaryWeaponId;
	int primaryWeaponIndex;
	
	GameObject secondaryWeapon;
	int secondaryWeaponEquipped = -1;
	/// <summary>
	/// Holds -1 when no ranged weapon is equipped. OnEnable and OnDisable hook the switch event
	/// only when this is set, so SwitchWeapon never runs without a secondaryWeapon.
	/// </summary>
	int secondaryWeaponIndex = -1;
	int secondaryWeaponId;

	/// <summary>
	/// Holds a weapon type index, not an id. SwitchWeapon copies primaryWeaponIndex or
	/// secondaryWeaponIndex here, and the value feeds the WeaponType and WeaponShoot animator
	/// parameters.
	/// </summary>
	int currentWeaponId;

	// Interactive variables
	[HideInInspector]public bool isPrimaryWeapon = true;
	GenericInteractiveObject objectToInteract;
	GenericInteractiveObject lastObjectToInteract;

	// Properties
	public GameObject PrimaryWeapon { get { return primaryWeapon; } }
	public int PrimaryWeaponEquipped { get { return primaryWeaponEquipped; } }
	public int PrimaryWeaponId { get { return primaryWeaponId; } }
	
	public GameObject SecondaryWeapon { get { return secondaryWeapon; } }
	public int SecondaryWeaponEquipped { get { return secondaryWeaponEquipped; } }
	public int SecondaryWeaponIndex { get { return secondaryWeaponIndex; } }
	public int SecondaryWeaponId { get { return secondaryWeaponId; } }
	
	public int CurrentWeaponId { get { return currentWeaponId; } }

	#region Awaking

    // Use this for initialization
	protected override void Awake () {
		// Perform base methods
		base.Awake ();
		
		// Copy character stats
		myAttributes = PlayerStats.playerAttributes;
		
		// Instantiate melee weapon
		for (byte i=0; i<PlayerStats.currentCharacter.meleeWeapons.Length; i++) {
			if (PlayerStats.currentCharacter.meleeWeapons[i].weaponEquipped) {
				primaryWeaponEquipped = i;
				// The prefab path comes from the weapon id. For example, id 12 loads
				// "PrimaryWeapons/12".
				GameObject weaponPrefab = (GameObject) Resources.Load("PrimaryWeapons/"+PlayerStats.currentCharacter.meleeWeapons[i].weaponId.ToString(), typeof(GameObject));
				
				primaryWeapon = (GameObject) Instantiate( weaponPrefab,
				                                         skillHandler.mainHandWeaponHolder[0].position, skillHandler.mainHandWeaponHolder[0].rotation );
				// Parenting and then resetting the local transform makes the weapon sit exactly on
				// the holder and follow the hand.
				primaryWeapon.transform.parent = skillHandler.mainHandWeaponHolder[0];
				primaryWeapon.transform.localScale = Vector3.one;
				primaryWeapon.transform.localPosition = Vector3.zero;
				primaryWeapon.transform.localRotation = Quaternion.identity;
				
				primaryWeaponId = PlayerStats.currentCharacter.meleeWeapons[i].weaponId;
				primaryWeaponIndex = PlayerStats.currentCharacter.meleeWeapons[i].weaponTypeIndex;
				break;
			}
		}
		
		// Instantiate ranged weapon
		for (byte i=0; i<PlayerStats.currentCharacter.rangedWeapons.Length; i++) {
			if (PlayerStats.currentCharacter.rangedWeapons[i].weaponEquipped) {
				secondaryWeaponEquipped = i;
				GameObject weaponPrefab = (GameObject) Resources.Load("SecondaryWeapons/"+PlayerStats.currentCharacter.rangedWeapons[i].weaponId.ToString(), typeof(GameObject));
				
				secondaryWeapon = (GameObject) Instantiate( weaponPrefab,
				                                           skillHandler.mainHandWeaponHolder[0].position, skillHandler.mainHandWeaponHolder[0].rotation );
				secondaryWeapon.transform.parent = skillHandler.mainHandWeaponHolder[0];
				secondaryWeapon.transform.localScale = Vector3.one;
				secondaryWeapon.transform.localPosition = Vector3.zero;
				secondaryWeapon.transform.localRotation = Quaternion.identity;
				
				secondaryWeaponId = PlayerStats.currentCharacter.rangedWeapons[i].weaponId;
				secondaryWeaponIndex = PlayerStats.currentCharacter.rangedWeapons[i].weaponTypeIndex;
				
				// Starts hidden because isPrimaryWeapon begins true.
				secondaryWeapon.SetActive(false);
				break;
			}
		}

		myAnimator.SetFloat("AttackSpeed",PlayerStats.playerAttributes.attackSpeed);
	}
	
	void OnLevelWasLoaded(int level)
	{
		// Each level load clears the potion cooldown flag.
		PlayerStats.potionOnCooldown = false;
	}

	/// <summary>
	/// Started from OnEnable, so this refresh runs on every activation, not only after a level
	/// change.
	/// </summary>
	IEnumerator DelayedOnLevelWasLoaded()
	{
		yield return null;
		
		skillHandler.LevelWasLoaded();
		
		// Create sound group if it does not exist
		if (!string.IsNullOrEmpty(sgDeath) ) {
			if (!MasterAudio.SoundGroupExists(sgDeath) ) {
				Instantiate(sgCreator);
			}
		}
		// Set weapon
		myAnimator.SetFloat("WeaponType",currentWeaponId);
		myAnimator.SetInteger("WeaponShoot",currentWeaponId);
		
		// Initialize weapon icons
		IngameHandler.Instance.SwitchWeapon(isPrimaryWeapon, true);
	}

	#endregion
	
	#region Activation / Deactivation

	protected override void OnEnable() {
		// Perform base activation
		base.OnEnable();
		
		StartCoroutine(DelayedOnLevelWasLoaded());
    	
    	// Setup camera
    	CameraHandler.Instance.TargetTransform = myTransform;
		
		// Add call event
		PlayerStats.onStatsUpdate += new PlayerStats.OnStatsUpdate(UpdateStats);
		// Each += here is matched by a -= in OnDisable. Removing a new delegate instance works
		// because delegates compare by target and method.
		PlayerStats.onPotionUse += new PlayerStats.OnPotionUse(UsePotion);
		
		// Event for interacting
		KeyboardInputManager.Instance.onInteract += Interact;
		
		if (secondaryWeaponIndex != -1) {
			KeyboardInputManager.Instance.onSwitchWeapon += new KeyboardInputManager.OnSwitchWeapon(SwitchWeapon);
		}
	}

	protected override void OnDisable() {
		// Perform base deactivation
		base.OnDisable();
		
		// Remove call event
		PlayerStats.onStatsUpdate -= new PlayerStats.OnStatsUpdate(UpdateStats);
		PlayerStats.onPotionUse -= new PlayerStats.OnPotionUse(UsePotion);
		
		// If input manager, remove events
		if (KeyboardInputManager.Instance != null) {
			
			KeyboardInputManager.Instance.onInteract -= Interact;
			
			if (secondaryWeaponIndex != -1) {
				KeyboardInputManager.Instance.onSwitchWeapon -= new KeyboardInputManager.OnSwitchWeapon(SwitchWeapon);
			}
		}
	}

	#endregion

	#region Managing HUD

	void UpdateStats() {
		myAttributes = PlayerStats.playerAttributes;
		myAnimator.SetFloat("AttackSpeed",PlayerStats.playerAttributes.attackSpeed);
    }

    #endregion
	
	#region Weapon Switch
	
	void SwitchWeapon() {
		
		// Switching is refused during an action. FinnSwordLaser reads isPrimaryWeapon after its
		// animation to restore the hidden weapon, so the flag must not change mid-skill.
		if (skillHandler.InAction) {
			return;
		}
		
		isPrimaryWeapon = !isPrimaryWeapon;
		
		if (isPrimaryWeapon) {
			primaryWeapon.SetActive(true);
			secondaryWeapon.SetActive(false);
			currentWeaponId = primaryWeaponIndex;
			
			IngameHandler.Instance.SwitchWeapon(true, false);
		} else {
			primaryWeapon.SetActive(false);
			secondaryWeapon.SetActive(true);
			currentWeaponId = secondaryWeaponIndex;
			
			IngameHandler.Instance.SwitchWeapon(false, false);
		}
		
		myAnimator.SetFloat("WeaponType",currentWeaponId);
		myAnimator.SetInteger("WeaponShoot",currentWeaponId);
	}
	#endregion
	
	#region Potions

	void UsePotion() {
		// If character has lost hp, heal him.
		// Otherwise, refund
		if (healthHandler.Health < healthHandler.MaxHealth) {
			// Heals half of max health. At full health the potion is refunded instead of used.
			healthHandler.RecoverHealth(healthHandler.MaxHealth*0.5f,0,0);
		} else {
			PlayerStats.RefundPotion(true);
		}
    }
    #endregion

	#region Interactions

	protected void Interact() {
		// Checking if any interactive object is on the scene
		// If it does, use the closest one
		if (InteractiveObjectsHandler.Instance.interactiveObjects.Count > 0) {
			// Interactive objects can exist before Update has picked the closest one, so this
			// guards against a null target.
			if (objectToInteract == null)
				return;
			
			// Checking if its a chest or a door
			if (objectToInteract.ObjectType == InteractiveObjectsHandler.ObjectTypes.Chest ||
				objectToInteract.ObjectType == InteractiveObjectsHandler.ObjectTypes.Door) {
				// Open chest
				myAnimator.SetTrigger("OpenChest");
			}
			
			// An EndingDoor plays TakeItem instead of OpenChest. Other object types play no
			// animation but still get the movement lock.
			if (objectToInteract.ObjectType == InteractiveObjectsHandler.ObjectTypes.EndingDoor) {
				// Take item
				myAnimator.SetTrigger("TakeItem");
			}

			healthHandler.ApplyMovementLock(0.5f);
		}
	}
	
	void InteractObject() {
		InteractiveObjectsHandler.Instance.SendInteractionMessage();
	}
	
	#endregion
	
	#region Death
	
	protected override void Death() {
		base.Death();
		StartCoroutine(RunDeath());
	}

	IEnumerator RunDeath() {
		// Start Game Over screen
		IngameHandler.Instance.StartGameOverScreen();
		// FinishDeath unsubscribes itself, so this hook fires once per death.
		IngameHandler.Instance.onFinishDeath += FinishDeath;
		
		// Timeline: after 1 s the portal appears, after 3 s the body starts a 3 s sink, and after
		// 6 s the mesh is hidden.
		yield return new WaitForSeconds(1f);
		
		// Launch portal
		GameObject portal = (GameObject) Instantiate( (GameObject) Resources.Load("Game-Over-Portal") );
		// Places the portal one unit behind the character.
		portal.transform.position = myTransform.position - myTransform.forward;
		// The portal starts closing 5 s after it spawns.
		portal.SendMessage("FinishPortal",5f,SendMessageOptions.DontRequireReceiver);
		
		yield return new WaitForSeconds(2f);
		
		// Let character hero go down
		TweenPosition.Begin(myTransform.gameObject, 3f, myTransform.localPosition-new Vector3(0,1f,0));
		yield return new WaitForSeconds(3f);
		
		// Deactive mesh
		myAnimator.gameObject.SetActive(false);
	}

	void FinishDeath() {
		// Remove call method from event
		IngameHandler.Instance.onFinishDeath -= FinishDeath;
		
		// Destroy player object
		Destroy (gameObject.transform.parent.gameObject );
	}
	
	#endregion

	#region Interactive objects

	void Update () {
		// Manage interactive objects
		if (InteractiveObjectsHandler.Instance.interactiveObjects.Count > 0) {
			objectToInteract = InteractiveObjectsHandler.Instance.ClosestInteractiveObject(myTransform.position);
			
			// Icons change only when the closest object changes: the new one is lit and the
			// previous one is dimmed.
			if (objectToInteract != lastObjectToInteract) {
				objectToInteract.TurnOnIcon();
				
				if (lastObjectToInteract != null) {
					lastObjectToInteract.TurnOffIcon();
				}
			}
			lastObjectToInteract = objectToInteract;
		} else if (lastObjectToInteract != null) {
			lastObjectToInteract.TurnOffIcon();
			lastObjectToInteract = null;
		}
	}

	#endregion
}
