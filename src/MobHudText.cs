/*
 * Adds a health bar to the mob's floating text. On damage the front bar jumps to the new
 * percentage, and a back bar drains toward it at backBarSpeed per second, which shows how much was
 * lost. The bar fades in on any damage or heal, fades out two seconds after health is full again,
 * and hides at once on death. The drain and the hide each run as a Job that is checked and stopped
 * before a new one is made.
 */
using UnityEngine;
using System.Collections;

public class MobHudText : CharacterHudText
{
    public UISprite healthBarSprite;
    public UISprite healthBarBackSprite;
    public GameObject healthBarHolder;

    float targetPercentage, currentPercentage;
    public float backBarSpeed = 0.5f;

    private Job healthBarBackJob, hideHealthBar;
    
    protected override void Start()
    {
        base.Start();
        
        damageColor = DataStore.Instance.colors.damageDone;
        // Starts fully transparent and inactive, so the first ShowHealthBar fades it in.
        TweenAlpha.Begin(healthBarHolder, 0f, 0f);
        healthBarHolder.SetActive(false);
        healthBarSprite.fillAmount = 1f;
        healthBarBackSprite.fillAmount = 1f;
        targetPercentage = 1f;
        currentPercentage = 1f;
    }

    public override void TakeDamage(float damage, bool isCritical = false)
    {
        base.TakeDamage(damage, isCritical);

        ShowHealthBar();

        targetPercentage = charHealthHandler.HealthPercentage;
        healthBarSprite.fillAmount = targetPercentage;

        // At most one drain job runs at a time. A running job reads targetPercentage every frame,
        // so it follows each later hit without restarting.
        if (healthBarBackJob != null)
        {
            if (!healthBarBackJob.IsRunning)
                healthBarBackJob = Job.Make(RunBackHealthBar());
        }
        else
        {
            healthBarBackJob = Job.Make(RunBackHealthBar());
        }
    }

    public override void RecoverHealth(float heal, bool isCritical = false)
    {
        base.RecoverHealth(heal, isCritical);

        ShowHealthBar();

        targetPercentage = charHealthHandler.HealthPercentage;
        healthBarSprite.fillAmount = targetPercentage;

        // A heal that raises health above the back bar stops the drain. The front bar, which sits
        // above, then covers the back bar.
        if (targetPercentage > currentPercentage)
        {
            if (healthBarBackJob != null && healthBarBackJob.IsRunning)
                healthBarBackJob.StopJob();
        }

        // The hide is scheduled only when full health is reached, and a hide already pending is
        // not restarted.
        if (targetPercentage >= 1f)
        {
            if (hideHealthBar != null && hideHealthBar.IsRunning)
                return;

            hideHealthBar = Job.Make(HideHealthBar(2f));
        }
    }

    IEnumerator RunBackHealthBar()
    {
        while (currentPercentage > targetPercentage)
        {
            // The bar drains at backBarSpeed per second; with 0.5, going from 1.0 to 0.6 takes 0.8
            // seconds.
            currentPercentage = currentPercentage - (Time.deltaTime * backBarSpeed);
            healthBarBackSprite.fillAmount = currentPercentage;
            yield return null;
        }

        // Snaps to the exact target, because the last step overshoots, and it also applies when
        // the target is above the current value.
        currentPercentage = targetPercentage;
        healthBarBackSprite.fillAmount = currentPercentage;
    }

    void ShowHealthBar()
    {
        // Any damage or heal cancels a pending hide, so the bar stays up while health keeps
        // changing.
        if (hideHealthBar != null && hideHealthBar.IsRunning)
            hideHealthBar.StopJob();
        
        if (!healthBarHolder.activeInHierarchy)
            healthBarHolder.SetActive(true);
        
        TweenAlpha.Begin(healthBarHolder, 0.2f, 1f);        
    }

    IEnumerator HideHealthBar(float initialWaitTime)
    {
        // Does nothing if the bar is already inactive.
        if (healthBarHolder.activeInHierarchy)
        {
            yield return new WaitForSeconds(initialWaitTime);
            
            TweenAlpha.Begin(healthBarHolder, 0.2f, 0f);
            
            // Waits for the 0.2 second fade before deactivating, so the bar does not vanish
            // mid-fade.
            yield return new WaitForSeconds(0.2f);
            
            healthBarHolder.SetActive(false);
        }
    }
    
    protected override void OnDeath()
    {
        base.OnDeath();
        
        if (healthBarBackJob != null && healthBarBackJob.IsRunning)
            healthBarBackJob.StopJob();

        if (hideHealthBar != null && hideHealthBar.IsRunning)
            hideHealthBar.StopJob();
        
        // A wait of 0 starts the fade-out at once.
        hideHealthBar = Job.Make(HideHealthBar(0f));
    }
}
