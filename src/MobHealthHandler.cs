/*
 * Ties a regular mob's health to its attributes and shows it on a mob HUD with a scaled health
 * bar. On death it reports the kill by character type.
 */
using UnityEngine;

public class MobHealthHandler : HealthHandler
{

    public HealthHandler.CharacterType charType;
    public float heathBarScale = 0.15f;

    protected override void Awake()
    {
        // Must come before base.Awake, which relies on this suffix to pick the HUD.
        charHudTextEnd = "MobHudText";

        base.Awake();
    }

    protected override void Start()
    {
        base.Start();

        MobHudText hudText = this.hudText as MobHudText;
        hudText.healthBarHolder.transform.localScale = new Vector3(heathBarScale, heathBarScale, 1f);
    }

    public void UpdateStats()
    {
        // Max health is updated only when the attributes have changed, and current health is set
        // to the new max times healthPercentage.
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

        // Runs after base.Death, so the kill is recorded after the base death handling has
        // finished.
        GlobalStats.EnemyKilled(charType);
    }
}
