/*
 * A lingering attack that stays for totalTime or for ticks × tickTime, damaging through a ticking
 * trigger collider. On enable it starts its particles and mesh, and it can parent itself to the
 * caster so it moves and turns with them. Destruction undoes the parenting, fades the sound group
 * and plays the destroy particles.
 */
using UnityEngine;

public class LastingAttackHandler : AttackHandler
{
    public GameObject meshObject;
    public ParticleHandler particlesSpawn;
    public ParticleHandler particlesContinuous;
    public ParticleHandler particlesCollision;
    public ParticleHandler particlesDestroy;

    TriggerStayCollider triggerCol;
    protected int ticks;
    protected float tickTime;
    protected float totalTime;

    public int Ticks { set { ticks = value; } }
    
    public float TickTime { set { tickTime = value; } } 
	
	public float TotalTime { set { totalTime = value; } } 

    protected bool followCasterRotation;
    public bool FollowCasterRotation { set { followCasterRotation = value; } } 
    
    Transform originalParent;
    
    protected override void Awake()
    {
        base.Awake();
        
        triggerCol = atkCollider as TriggerStayCollider;
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        // With both ticks and totalTime at zero, nothing is activated and the attack is never
        // timed out.
        if (ticks != 0 || totalTime != 0f)
		{
			if (totalTime != 0f)
				StartCoroutine(TimedDestruction(totalTime));
			else
				StartCoroutine(TimedDestruction(ticks * tickTime));

            // atkCollider must be a TriggerStayCollider, or triggerCol is null and this line
            // fails.
            triggerCol.TickTime = tickTime;
            atkColliderObject.SetActive(true);
            
            if (particlesSpawn != null)
                particlesSpawn.Play(true);
            
            if (particlesContinuous != null)
                particlesContinuous.Play(true);
            
            if (meshObject != null)
                meshObject.SetActive(true);

            if (followCasterRotation)
            {
                // Keeps the previous parent so Destruction can put the object back under it.
                originalParent = myTransform.parent;
                // Parented to the caster, the attack inherits the caster's movement and rotation
                // until Destruction.
                myTransform.parent = casterHealthHandler.transform;
            }
        }
    }

    public override void DealDamage(HealthHandler targetHealthHandler, Rigidbody targetRigidbody)
    {
        if (particlesCollision != null)
            particlesCollision.Play(true);

        base.DealDamage(targetHealthHandler, targetRigidbody);
    }

    protected override void Destruction()
    {
        base.Destruction();
        
		if (!string.IsNullOrEmpty(sgOnEnable.soundGroup))
			MasterAudio.FadeOutSoundGroupOfTransform(myTransform, sgOnEnable.soundGroup, 0.5f);
		
        // followCasterRotation is read again here, so changing it while the attack is active can
        // leave the object parented to the caster.
        if (followCasterRotation)
            myTransform.parent = originalParent;

        if (meshObject != null)
            meshObject.SetActive(false);
        
        if (particlesContinuous != null)
            particlesContinuous.Stop(true);
        
        // The destroy burst starts as the continuous particles stop, so the ending is visible even
        // though the mesh is hidden.
        if (particlesDestroy != null)
            particlesDestroy.Play(true);
    }
}
