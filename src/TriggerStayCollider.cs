using UnityEngine;
using System.Collections;

/// <summary>
/// Deals damage to everything staying in the trigger, once per tick rather than on every physics
/// step.
/// </summary>
public class TriggerStayCollider : AttackCollider
{
    float tickTime;
    bool canDealDamage;

    #region Properties
    public float TickTime { set { tickTime = value; } }
    #endregion

    #region Initial Methods
    void OnEnable()
    {
        StartCoroutine(TickCounter());
    }
    #endregion

    #region Custom Methods
    /// <summary>
    /// Opens a damage window of one physics step, whatever the frame rate, then closes it for
    /// tickTime seconds.
    /// </summary>
    IEnumerator TickCounter()
    {
        while(true)
        {
            canDealDamage = true;
            yield return new WaitForFixedUpdate();
            canDealDamage = false;
            yield return new WaitForSeconds(tickTime);
        }
    }
    #endregion

    #region Event Methods
    void OnTriggerStay(Collider col)
    {
        if(canDealDamage)
            handler.DealDamage(col.GetComponent<HealthHandler>(), col.rigidbody);
    }
    #endregion
}
