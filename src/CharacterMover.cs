/*
 * Drives a character's rigidbody movement, grounding and facing from a move direction and an
 * optional look target. Update picks drag and gravity from the grounded flag that FixedUpdate last
 * measured and eases the animator's speed value; FixedUpdate checks the ground, locks movement
 * briefly on landing and pushes toward the desired velocity; LateUpdate turns the character. Every
 * step is skipped once the HealthHandler reports the character dead.
 */
using UnityEngine;

public class CharacterMover : MonoBehaviour {
	public float moveSpeed;
	Vector3 deltaVelocity = new Vector3();
	
	#region MEMBERS: PROTECTED
	protected Transform targetToLookAt;
	protected Vector3 positionToLookAt;
	protected Vector3 moveDirection;

	protected bool grounded;
	protected bool lastGrounded = false;

	protected Rigidbody myRigidbody;
	protected Transform myTransform;
	protected Animator myAnimator;

	protected HealthHandler healthHandler;
	protected GroundChecker groundChecker;
	protected CharacterHandler charHandler;
	protected CharacterSkillHandler skillHandler;
	
	protected float targetSpeed = 0.0f;
	float currentSpeed = 0.0f;

	protected float turningSpeed = 0.8f;
	#endregion

	//===================================================================================
	// MEMBERS: PUBLIC
	//===================================================================================
	public Transform TargetToLookAt {
		get {return targetToLookAt;}
		set {targetToLookAt = value;}
	}

	public Vector3 PositionToLookAt {
		set {positionToLookAt = value;}
	}
	
	public bool Grounded {get{return grounded;}}

	public CharacterSkillHandler SkillHandler {get{return skillHandler;}}

	public float TurningSpeed {
		get {return turningSpeed;}
		set {turningSpeed = value;}
	} 
	
	//===================================================================================
	// PROTECTED METHODS
	//===================================================================================
	protected virtual void Awake() {
		skillHandler = GetComponent<CharacterSkillHandler>();
		groundChecker = GetComponent<GroundChecker>();
		healthHandler = GetComponent<HealthHandler>();
		charHandler = GetComponent<CharacterHandler>();

		myAnimator = charHandler.myAnimator;

		// Create a transform reference
		myTransform = transform;
		
		// Create a rigidbody reference
		myRigidbody = rigidbody;
	}

	protected virtual void OnEnable () {
		if(myRigidbody.isKinematic == false) {
			myRigidbody.velocity = Vector3.zero;
		}
	}
	protected virtual void Update() {
		if(healthHandler.Dead == true)
			return;
		
		if(grounded == true) {
			// High drag and no gravity while grounded hold the character on the ground; in the air
			// gravity applies with no drag.
			myRigidbody.drag = 8;
			myRigidbody.useGravity = false;
		} else {
			myRigidbody.drag = 0;
			myRigidbody.useGravity = true;
		}

		if(healthHandler.IsMovementLocked == false) {
			// sqrMagnitude makes speed scale with the square of the input length: a unit direction
			// gives full speed, half length gives a quarter.
			targetSpeed = moveDirection.sqrMagnitude * charHandler.myAttributes.movementSpeed * healthHandler.MovementMultiplier;
		} else {
			targetSpeed = 0;
		}
		
		// interpolate to the target speed
		currentSpeed = Mathf.Lerp (currentSpeed, targetSpeed, 0.5f);
		// currentSpeed moves halfway to the target each frame: from 0 toward 1 it reads 0.5, 0.75,
		// 0.875.
		myAnimator.SetFloat ("MoveSpeed", currentSpeed);
	}

	protected virtual void FixedUpdate () {
		if(healthHandler.Dead == true)
			return;
		
		//Within this code, the variable grounded is the result from IsGrounded
		grounded = groundChecker.IsGrounded();
				
		if(grounded != lastGrounded)
		{
			myAnimator.SetBool("Grounded", grounded);

			// Landing locks movement for half a second; this only runs on the step where grounded
			// changes to true.
			if(grounded == true) {
				healthHandler.ApplyMovementLock(0.5f);
			}
		}

		lastGrounded = grounded;
		
		// if it's not grounded, it should not be able to apply force
		if(grounded == false)
			return;
		
		if(skillHandler.Dashing == true) {
			// A dash pushes along the facing direction and ignores the movement lock.
			deltaVelocity = myTransform.forward * moveSpeed * charHandler.myAttributes.movementSpeed * healthHandler.MovementMultiplier;
			// The force is the gap between desired and current velocity, so the push shrinks as
			// the velocity nears the target.
			myRigidbody.AddForce(deltaVelocity - myRigidbody.velocity);
		} else {
			if(healthHandler.IsMovementLocked == false) {
				deltaVelocity = moveDirection * moveSpeed * charHandler.myAttributes.movementSpeed * healthHandler.MovementMultiplier;
				myRigidbody.AddForce(deltaVelocity - myRigidbody.velocity);
			}
		}
	}

	private void LateUpdate () {
		if(healthHandler.Dead == true)
			return;
		
		if(skillHandler.Dashing == false) {
			if(healthHandler.IsRotationLocked == false) {
				if(targetToLookAt != null) {
					Vector3 newDir = targetToLookAt.position - myTransform.position;
					// Replacing the height difference with forward's own y keeps the turn from
					// tilting toward the target's height.
					newDir.y = myTransform.forward.y;
					// Here turningSpeed is the most radians turned per frame, but in the two
					// branches below it is a lerp fraction; a zero look position counts as none.
					myTransform.forward = Vector3.RotateTowards(myTransform.forward, newDir.normalized, turningSpeed, 0.0f);
				} else if(positionToLookAt != Vector3.zero) {
					Vector3 newDir = positionToLookAt - myTransform.position;
					newDir.y = myTransform.forward.y;
					myTransform.forward = Vector3.Lerp(myTransform.forward, newDir.normalized, turningSpeed);
				} else {
					if(moveDirection != Vector3.zero) {
						myTransform.forward = Vector3.Lerp(myTransform.forward, moveDirection, turningSpeed);
					}
				}
			}
		}
	}
}
