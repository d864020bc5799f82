/*
 * Finds a player within aggroRange and in line of sight, then asks the Seeker for paths to it. On
 * each physics step it either follows path waypoints or has the skill handler attack.
 * LookForTarget polls once a second until it acquires a target, then starts CheckRange, which
 * drops a target that moves beyond aggroRange × √1.2. Each finished chase path immediately
 * requests the next one, so the path keeps refreshing while a target exists. A flee request
 * replaces the chase with a FleePath until its last waypoint or the timed limit, and then looking
 * restarts. Death and disabling stop coroutines and clear the target state.
 */
using UnityEngine;
using System.Collections;
using Pathfinding;

public class MobTargetFinder : MonoBehaviour
{
    // PUBLIC VARIABLES
    public float aggroRange;
    public bool debug;

	// PRIVATE VARIABLES
	private bool hasTarget;
    private Collider[] possibleTargets;
    // The LayerMask used to filter what enemies are hit by the ray.
    private LayerMask layerPlayer;
    /// <summary>
    /// Walls are in the raycast mask, so a wall between the mob and a player blocks the sight
    /// check.
    /// </summary>
    private LayerMask layerPlayerWall;
    // Used to keep track of the targeted character. Important for removing the death detection.
    private Transform targetTransform;
    private GameObject targetGameObject;
    private HealthHandler targetHealthHandler;

    private float currentDistanceToTarget;
	private int currentWaypoint;
	private MobSkillHandler skillHandler;
    private MobCharacterMover mobMover;
    private HealthHandler healthHandler;
    private Transform myTransform;
    private Seeker seeker;
    private Path myPath;
    private FleePath fleePath;
    private bool tryingFleePath;
    private bool hasFleePath;
    private RaycastHit hit;

    private float minDistanceFromWaypoint = 1f;

	private void Awake()
    {
        layerPlayer = 1 << LayerMask.NameToLayer("Player");
        layerPlayerWall = (1 << LayerMask.NameToLayer("Player")) | (1 << LayerMask.NameToLayer("Wall"));

        myTransform = transform;
        healthHandler = GetComponent<HealthHandler>();
		skillHandler = GetComponent<MobSkillHandler>();
        mobMover = GetComponent<MobCharacterMover>();
        seeker = GetComponent<Seeker>();

        // Squared so it can be compared directly with sqrMagnitude. The default 1 stays 1, but a
        // value of 2 would become 4.
        minDistanceFromWaypoint *= minDistanceFromWaypoint;
	}

	private void OnEnable ()
    {
		// Paired with the removals in OnDisable, so each enable subscribes exactly once.
		seeker.pathCallback += OnPathComplete;
        healthHandler.onDeath += Death;
        StartLooking();
	}

    private void OnDisable()
    {
        seeker.pathCallback -= OnPathComplete;
        healthHandler.onDeath -= Death;

        StopAllCoroutines();
        ClearReferences();
    }

    /// <summary>
    /// Clears the same state as ClearReferences and then disables this component, which also runs
    /// OnDisable.
    /// </summary>
    private void Death()
    {
        StopAllCoroutines();

        hasTarget = false;
        targetTransform = null;
        targetGameObject = null;
        targetHealthHandler = null;
        myPath = null;

        mobMover.SetTargetToFollow = Vector3.zero;

        enabled = false;
    }

	/// <summary>
	/// Does nothing once the mob is dead or while a target is held.
	/// </summary>
	private void StartLooking()
    {
        if (healthHandler.Dead)
            return;

        if (hasTarget)
            return;

        // Look for target
        StartCoroutine(LookForTarget());
    }

    /// <summary>
    /// Drops the flee path and restarts the search only if the flee path is still in use when the
    /// time runs out. A flee that has already finished or failed leaves nothing to undo here.
    /// </summary>
    public IEnumerator FleeFromPointTime(Vector3 pointToFleeFrom, int distanceToFlee, float timeToFlee)
    {
        FleeFromPoint(pointToFleeFrom, distanceToFlee);
        yield return new WaitForSeconds(timeToFlee);
        
        if (hasFleePath)
        {
            myPath = null;
            hasFleePath = false;
            StartLooking();
        }
    }

    public void FleeFromPoint(Vector3 pointToFleeFrom, int distanceToFlee)
    {
        // The result arrives later in OnPathComplete. tryingFleePath marks the next callback as
        // belonging to this flee request.
        fleePath = FleePath.Construct(myTransform.position, pointToFleeFrom, distanceToFlee);
        seeker.StartPath(fleePath);
        tryingFleePath = true;
    }

    /// <summary>
    /// With lookForTarget false, the mob stays without a target until something calls StartLooking.
    /// </summary>
    public void StopLooking(bool lookForTarget = true)
    {
        StopAllCoroutines();
        ClearReferences();

        if (lookForTarget)
            StartLooking();
    }

    private void ClearReferences()
    {
        hasTarget = false;
        targetTransform = null;
        targetGameObject = null;
        targetHealthHandler = null;
        myPath = null;

        mobMover.SetTargetToFollow = Vector3.zero;
    }

    private IEnumerator LookForTarget()
    {
        while (!hasTarget)
        {
            // Only the first player collider found is tested, so if a wall hides it, no other
            // candidate is tried until the next poll.
            possibleTargets = Physics.OverlapSphere(myTransform.position, aggroRange, layerPlayer);
            if (possibleTargets.Length > 0)
            {

                // The target is taken only if the first thing the ray hits is tagged Player. That
                // hit need not be the candidate collider itself.
                if (Physics.Raycast(myTransform.position, possibleTargets[0].transform.position - myTransform.position, out hit, Mathf.Infinity, layerPlayerWall))
                {
                    if (hit.collider.tag == "Player")
                    {
                        hasTarget = true;
                        targetTransform = possibleTargets[0].transform;
                        targetGameObject = possibleTargets[0].gameObject;
                        targetHealthHandler = possibleTargets[0].GetComponent<HealthHandler>();
                        UpdatePath();
                        StartCoroutine(CheckRange());

                        if (onTargetAcquired != null)
                        {
                            onTargetAcquired();
                        }

                        break;
                    }
                }
            }

            // Retried once per second until a target is found.
            yield return new WaitForSeconds(1f);
        }
    }

    public delegate void OnTargetAcquired();
    public event OnTargetAcquired onTargetAcquired;

    /// <summary>
    /// Needs targetTransform to be set. The result arrives in OnPathComplete.
    /// </summary>
    public void UpdatePath()
    {
        seeker.StartPath(myTransform.position, targetTransform.position);
    }

    private IEnumerator CheckRange()
    {
        while (targetTransform != null)
        {
            // Compares squared distances. With aggroRange 10, the target is dropped only beyond
            // √120 ≈ 10.95.
            if ((targetTransform.position - myTransform.position).sqrMagnitude > aggroRange * aggroRange * 1.2f)
            {
                // Clears the target and starts searching again.
                StopLooking();
                yield break;
            }

            yield return new WaitForSeconds(1f);
        }
    }

    public void OnPathComplete(Path p)
	{
        if (tryingFleePath)
        {
            // A failed flee leaves the mob chasing, so the chase path is asked for again.
            tryingFleePath = false;
            if (!p.error)
            {
                hasFleePath = true;
                // Must come before the path is stored, because StopLooking clears myPath.
                StopLooking(false);
            
                myPath = p;
                currentWaypoint = 0;
            }
            else if (targetTransform != null)
                UpdatePath();
        }
        else
        {
            // A chase result always triggers the next request right away. If the target is gone,
            // the state is cleared and the result is discarded instead.
            if (targetTransform != null)
                UpdatePath();
            else
            {
                ClearReferences();
                return;
            }

            if (!p.error)
            {
                myPath = p;
                currentWaypoint = 0;
            }
        }
	}

	private void FixedUpdate()
    {
        // While fleeing, only the flee path is followed and targeting and attacks are skipped.
        // Reaching the last waypoint ends the flee and resumes the search.
        if (hasFleePath)
        {
            if (myPath == null)
                return;

            if ((myPath.vectorPath[currentWaypoint] - myTransform.position).sqrMagnitude <= minDistanceFromWaypoint)
            {
                currentWaypoint++;
                if (currentWaypoint >= myPath.vectorPath.Count)
                {
                    myPath = null;
                    hasFleePath = false;
                    StartLooking();
                }
                else
                {
                    mobMover.SetTargetToFollow = myPath.vectorPath[currentWaypoint];
                }
            }

            return;
        }

        if (targetTransform == null)
            return;


        // Layer 10 is compared as a raw number. A target moved to any other layer is dropped.
        if (targetGameObject.layer != 10)
        {
            StopLooking();
            return;
        }

        // A target without a HealthHandler is kept, but this method never attacks it or moves
        // toward it.
        if (targetHealthHandler == null)
            return;

        if (targetHealthHandler.Dead)
        {
            StopLooking();
            return;
        }

        if (skillHandler.InAction)
            return;

        currentDistanceToTarget = (targetTransform.position - myTransform.position).sqrMagnitude;

        // Skills are tried from the highest index down, so the highest-index skill that is ready
        // and in range wins. For example, a ready breath at index 2 beats melee at index 0.
        for (int i = skillHandler.skillList.Count - 1; i >= 0; i--)
        {
            if (skillHandler.InAction)
                continue;

            if (!skillHandler.skillList[i].active)
                continue;

            if (skillHandler.skillList[i].OnCooldown)
                continue;

            // Range is checked in squared units, so a range of 3 means sqrMagnitude ≤ 9.
            if (currentDistanceToTarget <= skillHandler.skillList[i].range * skillHandler.skillList[i].range)
            {
                skillHandler.CallAttack(i, targetTransform);
                return;
            }
        }

        // If on attack range, stop and look at target.
        if (currentDistanceToTarget <= skillHandler.skillList[0].range * skillHandler.skillList[0].range)
        {
            // The look target is set only once and an existing one is left in place.
            if (mobMover.TargetToLookAt == null)
            {
                mobMover.SetTargetToFollow = Vector3.zero;
                mobMover.TargetToLookAt = targetTransform;
            }

            return;
        }

		// Wait for path
		if (myPath == null)
			return;


        // Facing is released so the mover goes back to following waypoints.
        if (mobMover.TargetToLookAt != null)
            mobMover.TargetToLookAt = null;

        // A waypoint counts as reached within the squared minimum distance, and only then is the
        // mover pointed at the next one. When the path runs out, the mob waits for the next
        // OnPathComplete.
        if ((myPath.vectorPath[currentWaypoint] - myTransform.position).sqrMagnitude <= minDistanceFromWaypoint)
        {
            currentWaypoint++;
            if (currentWaypoint >= myPath.vectorPath.Count)
            {
                myPath = null;
            }
            else
            {
                mobMover.SetTargetToFollow = myPath.vectorPath[currentWaypoint];
            }
        }
	}
}
