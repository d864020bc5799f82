/*
 * A beam attack from an origin transform toward a target transform. Its setters must be called
 * before the object is enabled, because OnEnable reads the target and the timing values. While
 * both transforms exist, UpdateRenderer runs each frame: it raycasts toward the target, places the
 * line ends, the particles and the ticking trigger collider, and records whether the ray reaches
 * the target. DealDamage applies damage only in that case. Destruction clears the target, which
 * ends the loop, and it also fades the sound and hides the beam.
 */
using UnityEngine;
using System.Collections;

public class LaserAttackHandler : AttackHandler
{
    public LineRenderer lineRenderer;
    public ParticleHandler particlesOrigin;
    public ParticleHandler particlesDestination;
    public ParticleHandler particlesCollision;

    protected float range;
    protected float lineSpeed;
    protected int ticks;
    protected float tickTime;
    protected float totalTime;
    
    protected Transform originTransform;
    public Transform OriginTransform { set { originTransform = value; } }

    protected Transform targetTransform;
    public Transform TargetTransform { set { targetTransform = value; } }

    protected LayerMask hitLayers;

    public float Range { set { range = value; } }

    public float LineSpeed { set { lineSpeed = value; } }
    
    public LayerMask HitLayers { set { hitLayers = value; } }

    public int Ticks { set { ticks = value; } }
    
    public float TickTime { set { tickTime = value; } } 
	
	public float TotalTime { set { totalTime = value; } } 

    RaycastHit hit;
    Vector3 direction;
    Vector3 targetPos;
    Vector3 targetOffset;
    bool isHitting;
    TriggerStayCollider triggerCol;
    Material lineMaterial;
    Vector2 lineMaterialOffset;
    
    protected override void Awake()
    {
        base.Awake();
        
        // atkCollider must be a TriggerStayCollider; otherwise this is null and OnEnable fails
        // when it sets TickTime.
        triggerCol = atkCollider as TriggerStayCollider;

        if (lineRenderer != null)
        {
            // Reading .material gives this renderer its own material instance, so scrolling its
            // texture does not change other lasers.
            lineMaterial = lineRenderer.material;
        }
    }
    
    protected override void OnEnable()
    {
        base.OnEnable();

        // With no target set, enabling does nothing: no timer is started and no beam is drawn.
        if (targetTransform != null)
        {
            // A non-zero totalTime takes precedence. Otherwise the lifetime is ticks × tickTime,
            // for example 5 × 0.2 = 1 second.
            if (totalTime != 0f)
				StartCoroutine(TimedDestruction(totalTime));
			else
				StartCoroutine(TimedDestruction(ticks * tickTime));
            
            triggerCol.TickTime = tickTime;
            
            // Aims one unit above the target's pivot.
            targetOffset = new Vector3(0f, 1f, 0f);

            if (lineRenderer != null)
                lineRenderer.enabled = true;

            StartCoroutine(UpdateRenderer());

            atkColliderObject.SetActive(true);

            if (particlesOrigin != null)
                particlesOrigin.Play(true);

            if (particlesDestination != null)
                particlesDestination.Play(true);
        }
    }

    IEnumerator UpdateRenderer()
    {
        // The loop ends once either transform is null, including after Destruction clears the
        // target.
        while (originTransform != null && targetTransform != null)
        {
            direction = (targetTransform.position + targetOffset - originTransform.position).normalized;

            isHitting = false;

            // Only colliders on hitLayers within range can stop the ray.
            if (Physics.Raycast(originTransform.position, direction, out hit, range, hitLayers))
            {
                // Damage is allowed only when the first thing hit is the target itself; any other
                // object ends the beam at the hit point.
                if (hit.transform == targetTransform)
                {
                    targetPos = targetTransform.position + targetOffset;
                    isHitting = true;
                }
                else
                {
                    targetPos = hit.point;
                }
            }
            else
            {
                // When nothing is hit, the beam is drawn at full range in the aim direction.
                targetPos = originTransform.position + (direction * range);
            }

            // The texture scrolls lineSpeed units per second, which makes the beam appear to flow.
            lineMaterialOffset.x -= Time.deltaTime * lineSpeed;
            lineMaterial.SetTextureOffset("_MainTex", lineMaterialOffset);

            lineRenderer.SetPosition(0, originTransform.position);
            lineRenderer.SetPosition(1, targetPos);

            if (particlesOrigin != null)
                particlesOrigin.transform.position = originTransform.position;
            
            if (particlesDestination != null)
                particlesDestination.transform.position = targetPos;
            
            // The damage trigger follows the beam's end point, so only what sits at that point is
            // ticked.
            triggerCol.transform.position = targetPos;

            yield return null;
        }
    }

    public override void DealDamage(HealthHandler targetHealthHandler, Rigidbody targetRigidbody)
    {
        // A blocked or missed beam deals no damage, even when something is inside the trigger.
        if (!isHitting)
            return;

        if (particlesCollision != null)
            particlesCollision.Play(true);
        
        base.DealDamage(targetHealthHandler, targetRigidbody);
    }
    
    protected override void Destruction()
    {
        base.Destruction();
        
        // Clearing the target stops UpdateRenderer, and a new target must be set before the next
        // enable.
        targetTransform = null;
        
		if (!string.IsNullOrEmpty(sgOnEnable.soundGroup))
			MasterAudio.FadeOutSoundGroupOfTransform(myTransform, sgOnEnable.soundGroup, 0.5f);
		
        if (lineRenderer != null)
            lineRenderer.enabled = false;
        
        if (particlesOrigin != null)
            particlesOrigin.Stop(true);
                
        if (particlesDestination != null)
            particlesDestination.Stop(true);
    }
}
