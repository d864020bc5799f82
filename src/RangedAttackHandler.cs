/*
 * The base class for moving attacks. On enable it turns on the collider, the spawn and continuous
 * particles, and the mesh. DealDamage plays the collision particles and, by default, destroys the
 * attack on contact. Subclasses create myTween and hook its end to OnFinish, and Destruction needs
 * myTween to detach that hook, disable the tween, and swap the continuous particles for the
 * destroy burst.
 */
using UnityEngine;

public class RangedAttackHandler : AttackHandler
{
    public GameObject meshObject;
    public ParticleHandler particlesSpawn;
    public ParticleHandler particlesContinuous;
    public ParticleHandler particlesCollision;
    public ParticleHandler particlesDestroy;

    /// <summary>
    /// Passed by subclasses as the tween duration argument, not as units per second.
    /// </summary>
    protected float speed;
    public float Speed { set { speed = value; } }
    
    protected float range;
    public float Range { set { range = value; } }
    
	protected float radius;
    public float Radius { set { radius = value; } }
	
    protected TweenPosition myTween;
    
    protected bool destroyOnContact = true;
    public bool DestroyOnContact { set { destroyOnContact = value; } }
	
	protected override void Awake()
	{
		base.Awake();
	}
    
    protected override void OnEnable()
    {
        base.OnEnable();

        atkColliderObject.SetActive(true);
		
        if (particlesSpawn != null)
            particlesSpawn.Play(true);
        
        if (particlesContinuous != null)
            particlesContinuous.Play(true);
        
        if (meshObject != null)
            meshObject.SetActive(true);
    }

    public override void DealDamage(HealthHandler targetHealthHandler, Rigidbody targetRigidbody)
    {
        if (particlesCollision != null)
            particlesCollision.Play(true);

        base.DealDamage(targetHealthHandler, targetRigidbody);
		
		// With destroyOnContact false, the attack keeps flying and can hit more targets before its
		// tween ends.
		if (destroyOnContact)
			Destruction();
    }
    
    public virtual void OnFinish()
    {
        Destruction();   
    }

    protected override void Destruction()
    {
        base.Destruction();
        
        if (meshObject != null)
            meshObject.SetActive(false);

        // myTween must already exist here, or this line throws. Removing OnFinish keeps a later
        // tween end from calling Destruction a second time.
        EventDelegate.Remove(myTween.onFinished, OnFinish);
        myTween.enabled = false;
        
        if (particlesContinuous != null)
            particlesContinuous.Stop(true);
        
        if (particlesDestroy != null)
            particlesDestroy.Play(true);
    }
}
