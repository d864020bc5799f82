/*
 * Keeps a boss's health in step with its character attributes and shows it on a mob-style HUD with
 * a shrunken health bar. On death it runs the base death handling first and then reports the boss
 * kill, tagged with the difficulty given through BossDifficulty. Damage and healing pass straight
 * to the base class with the same default crit values.
 */
using UnityEngine;

public class BossHealthHandler : HealthHandler
{

    public HealthHandler.CharacterType charType;
    public float heathBarScale = 0.15f;
    private int bossDifficulty;

    public int BossDifficulty
    {
        set { bossDifficulty = value; }
    }

    /// <summary>
    /// The HUD suffix must be set before base.Awake runs, because the base class reads it during
    /// its own setup.
    /// </summary>
    protected override void Awake()
    {
        // HealthHandler.Start loads the HUD text from it.
        charHudTextEnd = "MobHudText";

        base.Awake();
    }

    protected override void Start()
    {
        base.Start();

        MobHudText hudText = this.hudText as MobHudText;
        // The cast relies on the HUD created from the "MobHudText" suffix being a MobHudText; only
        // x and y are scaled, so 0.15 shrinks the bar to 15% width and height.
        hudText.healthBarHolder.transform.localScale = new Vector3(heathBarScale, heathBarScale, 1f);
    }

    public void UpdateStats()
    {
        // Only acts when the attribute health differs, so repeated calls are cheap; e.g. max 100
        // going to 150 with healthPercentage 0.4 sets health to 60.
        if (maxHealth != charHandler.myAttributes.health)
        {
            maxHealth = charHandler.myAttributes.health;
            health = maxHealth * healthPercentage;
        }
    }

    public override Vector2 TakeDamage(float damage, float criticalChance = 0.1f, float criticalModifier = 2f, bool playerTakingDamage = false)
    {
        return base.TakeDamage(damage, criticalChance, criticalModifier, playerTakingDamage);
    }

    public override void RecoverHealth(float heal, float criticalChance = 0.1f, float criticalModifier = 1.5f)
    {
        base.RecoverHealth(heal, criticalChance, criticalModifier);
    }

    protected override void Death()
    {
        base.Death();

        // bossDifficulty stays 0 unless BossDifficulty was set before the boss died.
        GlobalStats.BossKilled(charType, bossDifficulty);
    }
}
