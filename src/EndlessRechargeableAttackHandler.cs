/*
 * Attack handler whose collider, models and continuous particles all turn off after each hit and
 * come back after rechargeTime.
 */
using UnityEngine;
using System.Collections;

// handles always-on attacks whose collider recharges after each hit
public class EndlessRechargeableAttackHandler : EndlessAttackHandler
{
    /// <summary>
    /// Seconds the attack stays hidden after a hit; at 0 it returns on the next frame.
    /// </summary>
    [SerializeField] protected float rechargeTime = 0;
    /// <summary>
    /// Each model part is hidden and shown with the collider.
    /// </summary>
    public GameObject[] model;
    public ParticleHandler continuousParticles;
    public ParticleHandler hitParticles;

    #region Properties
    public float RechargeTime { set { rechargeTime = value; } }
    #endregion

    #region Initial Methods
    protected override void OnEnable()
    {
        base.OnEnable();
        if(continuousParticles != null)
            continuousParticles.Play(true);
        // A recharge or PermanentlyDestroy stopped while the parts were hidden never shows them
        // again, so enabling shows them with the collider.
        for(byte i = 0; i < model.Length; i++)
            model[i].SetActive(true);
    }
    #endregion

    #region Custom Methods
    /// <summary>
    /// Each call starts a recharge, even when the base call returned early because the target had
    /// no HealthHandler.
    /// </summary>
    public override void DealDamage(HealthHandler targetHealthHandler, Rigidbody targetRigidbody)
    {
        base.DealDamage(targetHealthHandler, targetRigidbody);
        StartCoroutine(RechargeCollider());
    }

    /// <summary>
    /// Hides the attack and plays the hit particles, waits rechargeTime, then restores particles,
    /// models and collider in that order, so the collider comes back last.
    /// </summary>
    IEnumerator RechargeCollider()
    {
        atkColliderObject.SetActive(false);
        if(continuousParticles != null)
            continuousParticles.InstantDisable();
        for(byte i = 0; i < model.Length; i++)
            model[i].SetActive(false);
        if(hitParticles != null)
            hitParticles.Play(true);
        yield return new WaitForSeconds(rechargeTime);
        if(continuousParticles != null)
            continuousParticles.Play(true);
        for(byte i = 0; i < model.Length; i++)
            model[i].SetActive(true);
        atkColliderObject.SetActive(true);
    }

    /// <summary>
    /// Plays the hide-and-hit effects only when the collider is still on, so nothing plays twice if
    /// this runs during a recharge.
    /// </summary>
    public void PermanentlyDestroy()
    {
        if(atkColliderObject.activeSelf)
        {
            atkColliderObject.SetActive(false);
            if(continuousParticles != null)
                continuousParticles.InstantDisable();
            for(byte i = 0; i < model.Length; i++)
                model[i].SetActive(false);
            if(hitParticles != null)
                hitParticles.Play(true);
        }
        // This also stops any pending recharge, so the attack stays hidden until the next enable.
        StopAllCoroutines();
    }
    #endregion
}
