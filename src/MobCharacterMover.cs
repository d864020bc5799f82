/*
 * Steers a mob by turning a target point into a fixed movement direction, and marks the object as
 * an enemy.
 */
using UnityEngine;

public class MobCharacterMover : CharacterMover
{

    private Vector3 targetToFollow;

    /// <summary>
    /// The direction is computed only once, at assignment, from the current position; Vector3.zero
    /// is the signal to stop moving.
    /// </summary>
    public Vector3 SetTargetToFollow
    {
        set
        {
            targetToFollow = value;

            if(targetToFollow == Vector3.zero)
                moveDirection = Vector3.zero;
            else
                moveDirection = (targetToFollow - myTransform.position).normalized;
        }
    }

    protected override void Awake()
    {
        base.Awake();

        // Forces the "Enemy" tag whatever the prefab had.
        if (tag != "Enemy")
            tag = "Enemy";

        turningSpeed = 0.2f;
    }

}
