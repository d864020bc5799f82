/*
 * Deals the handler's damage once to each collider that enters the trigger.
 */
using UnityEngine;

public class TriggerEnterCollider : AttackCollider 
{
   void OnTriggerEnter(Collider col)
    {
        handler.DealDamage(col.GetComponent<HealthHandler>(), col.rigidbody);
    }
}
