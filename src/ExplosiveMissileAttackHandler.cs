/*
 * A missile that explodes on its first DealDamage by turning on a child InstantAttackHandler. The
 * child is given the same caster and damage values as the missile.
 */
using UnityEngine;

public class ExplosiveMissileAttackHandler : MissileAttackHandler
{
    public InstantAttackHandler explosionHandler;

    protected bool exploded;
    
    protected override void OnEnable()
    {
        base.OnEnable();
		
		explosionHandler.CasterHealthHandler = casterHealthHandler;
		// These values are copied on every enable, so they must be set before the missile is
		// enabled.
		explosionHandler.Damage = damage;
		
		exploded = false;
		// Resetting here means each enable starts unexploded, with the explosion object off.
		explosionHandler.gameObject.SetActive(false);
    }
	
	public override void DealDamage(HealthHandler targetHealthHandler, Rigidbody targetRigidbody)
    {
        // The base call may already run Destruction, for example when the target is null or
        // destroyOnContact is true. The explosion is still activated afterwards.
        base.DealDamage(targetHealthHandler, targetRigidbody);
        
		if (!exploded)
		{
			exploded = true;
			explosionHandler.gameObject.SetActive(true);
		}
    }
}
