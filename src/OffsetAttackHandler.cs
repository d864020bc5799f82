/*
 * An attack that starts displaced by InitialOffset and tweens back to Vector3.zero over speed.
 * objectToOffset defaults to the attack's own transform. When the tween finishes, OnFinish can
 * shake the camera before the usual destruction.
 */
using UnityEngine;

public class OffsetAttackHandler : RangedAttackHandler
{
    public Transform objectToOffset;
    private GameObject gameObjectToOffset;
    
    protected Vector3 initialOffset;
    public Vector3 InitialOffset { set { initialOffset = value; } }

    protected bool groundShakeCamera;
    public bool GroundShakeCamera { set { groundShakeCamera = value; } }

    protected override void OnEnable()
    {
        if (objectToOffset == null)
        {
            // Falls back to this object. The assigned field then persists, so later enables reuse
            // it.
            objectToOffset = myTransform;
            gameObjectToOffset = myGameObject;
        }
        else
            gameObjectToOffset = objectToOffset.gameObject;
        
        // The offset is added to the object's current position on each enable, before the tween
        // starts.
        objectToOffset.position += initialOffset;
        myTween = TweenPosition.Begin(gameObjectToOffset, speed, Vector3.zero);

        myTween.ignoreTimeScale = false;
        
        EventDelegate.Add(myTween.onFinished, OnFinish);
        // The base setup (collider, particles and mesh) runs after the tween is created.
        base.OnEnable();
    }
    
    public override void OnFinish()
    {
        // Uses the shake intensity and count configured on the base attack.
        if (groundShakeCamera)
            EffectsHandler.Instance.ShakeCamera(shakeCameraIntensity, shakeCameraQuantity);

        base.OnFinish();
    }
}
