/*
 * Wires a character's health events to its animators and death sound, and tracks a short combat
 * state. Awake caches components and hands the animator to the HealthHandler; OnEnable and
 * OnDisable subscribe and unsubscribe TakeDamage and Death on that handler, so Awake must run
 * first. Death leaves the rigidbody kinematic, which OnEnable reads to replay the dead pose when a
 * dead character is re-enabled.
 */
using UnityEngine;
using System.Collections;

public class CharacterHandler : MonoBehaviour {
	public CharacterAttributes myAttributes;

	public Animator myAnimator;
	public Animator shadowAnimator;

	public GameObject sgCreator;
	public string sgDeath;
	
	#region MEMBERS: PROTECTED
	// these are for references to both the player and npc
	protected HealthHandler healthHandler;
	protected Rigidbody myRigidbody;
	protected Transform myTransform;

	protected CharacterSkillHandler skillHandler;
	
	protected Job combatJob;
	protected bool inCombat = false;
	#endregion

	//===================================================================================
	// PROTECTED METHODS
	//===================================================================================
	protected virtual void Awake() {
		// Create a transform reference
		myTransform = transform;
		
		// Create a rigidbody reference
		myRigidbody = rigidbody;
		
		// Create a reference to the Health Handler
		healthHandler = GetComponent<HealthHandler>();
		
		// create a reference to the skill handler
		skillHandler = GetComponent<CharacterSkillHandler>();

		// Requires a HealthHandler on the same object; it shares this character's animator.
		healthHandler.myAnimator = myAnimator;
	}

	protected virtual void Start () {
		if(!string.IsNullOrEmpty(sgDeath)) {
			// The death sound group is created from sgCreator only when it does not exist yet.
			if(MasterAudio.SoundGroupExists(sgDeath) == false) {
				Instantiate(sgCreator);
			}
		}
	}

	protected virtual void OnEnable() {
		healthHandler.onTakeDamage += TakeDamage;
		healthHandler.onDeath += Death;

		if(myRigidbody.isKinematic == true) {
			myAnimator.SetTrigger("Dead");
			if(shadowAnimator != null) {
				shadowAnimator.SetTrigger("Dead");
			}
		}
	}

	protected virtual void OnDisable() {
		healthHandler.onTakeDamage -= TakeDamage;
		healthHandler.onDeath -= Death;
		
		StopAllCoroutines();
	}

	protected virtual void TakeDamage(float damage, bool isCritical) {
		myAnimator.SetTrigger("TakeDamage");
	}
	
	protected virtual void Death() {
		MasterAudio.PlaySound3DAndForget(sgDeath, myTransform);

		myRigidbody.velocity = Vector3.zero;
		myRigidbody.isKinematic = true;
		myRigidbody.useGravity = false;
		collider.enabled = false;

		myAnimator.SetTrigger("Dead");
		if(shadowAnimator != null) {
			shadowAnimator.SetTrigger("Dead");
		}
	}

	public void EnterCombat() {
		// Each call restarts the six-second countdown, so combat ends six seconds after the last
		// call; only the first call sets the animator flag.
		if(inCombat) {
			combatJob.StopJob();
			combatJob = Job.Make( CombatCountdown() );
		} else {
			combatJob = Job.Make( CombatCountdown() );
			inCombat = true;
			myAnimator.SetBool("InCombat", inCombat);
		}
	}

	IEnumerator CombatCountdown() {
		yield return new WaitForSeconds(6);
		// Skips clearing the flag if the animator is gone.
		if(myAnimator != null) {
			inCombat = false;
			myAnimator.SetBool("InCombat", inCombat);
		}
	}
}
