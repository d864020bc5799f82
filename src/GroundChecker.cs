/*
 * Reports ground contact by casting rays down from each child of floorChecks, and pushes the
 * rigidbody downward on slopes steeper than slopeLimit. Awake builds the list of checkers, the
 * ground layer mask and the slide force, so IsGrounded works only after Awake has run.
 */
using UnityEngine;

public class GroundChecker : MonoBehaviour {
	public Transform floorChecks; //assign an empty gameObject containing sub-objects at the base of all feet
    public float slopeLimit = 40f, slideSpeed = 45f;

	private bool grounded;

    private Transform[] floorCheckers;
	private float slope;

    private Vector3 slideVector;
	private RaycastHit hit;

	private Rigidbody myRigidbody;
	private LayerMask layerGround;

	void Awake() {
        myRigidbody = rigidbody;
        // Computed once, so later changes to slideSpeed do not alter the force.
        slideVector = new Vector3(0f, -slideSpeed, 0f);
        
        // Converts a layer index into a bit mask; for example, if Ground were layer 8, the mask
        // would be 1 << 8 = 256.
        layerGround = (LayerMask)(1 << LayerMask.NameToLayer("Ground"));
        
        // With nothing assigned, a single checker is created at the object's own origin.
        if ( !floorChecks ) {
            floorChecks = new GameObject().transform;
            floorChecks.name = "FloorChecks";
            floorChecks.parent = transform;
            floorChecks.localPosition = Vector3.zero;
            
            GameObject check = new GameObject();
            check.name = "Check1";
            check.transform.parent = floorChecks;
            check.transform.localPosition = Vector3.zero;

            Debug.LogWarning("No 'floorChecks' assigned to PlayerMove script, so a single floorcheck has been created", floorChecks);
        }

        floorCheckers = new Transform[floorChecks.childCount];

        for (int i = 0; i < floorCheckers.Length; i++)
            floorCheckers[i] = floorChecks.GetChild(i);
	}

	public bool IsGrounded() {
		for ( byte i = 0; i < floorCheckers.Length; i++ )
		{
			// Each ray is 0.3 units long. The first non-trigger hit returns true, so later
			// checkers are skipped, and a trigger hit moves on to the next checker.
			if ( Physics.Raycast( floorCheckers[i].position, Vector3.down, out hit, 0.3f, layerGround )) {
				if( hit.transform.collider.isTrigger == false ) {
					slope = Vector3.Angle( hit.normal, Vector3.up ); //stops you walking up steep surfaces
					// A normal tilted 45 degrees exceeds the default limit of 40, so the slide
					// force is applied. It is applied on every call, so calling IsGrounded more
					// often pushes harder.
					if ( slope > slopeLimit) {
						myRigidbody.AddForce( slideVector, ForceMode.Force );
					}
					
					return true;
				}
			}
		}

		return false;
	}
}
