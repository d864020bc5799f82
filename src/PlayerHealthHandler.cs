using UnityEngine;

/// <summary>
/// Player version of HealthHandler. Every health change is pushed to the IngameHandler health bar,
/// and damage taken and deaths are recorded in GlobalStats.
/// </summary>
public class PlayerHealthHandler : HealthHandler 
{
	protected override void Start()
	{
		base.Start();
		IngameHandler.Instance.InitializeHealthBar(maxHealth);
	
		// This is set after base.Start(), so it replaces any value the base class assigns.
		takingDamageCooldown = 2f;
	}

	// This is called everytime a new scene/level is loaded. Verify to not change this order unnecessarily or it might bug.
	void OnLevelWasLoaded(int level) 
	{
		// Update health after a dungeon ends, if this is not the first dungeon
		if(IngameHandler.Instance != null)
		{
			IngameHandler.Instance.UpdateHealth(health, maxHealth, healthPercentage, true);	// There's no need to store the return value in this case.
		}

		// The overhead text is only created when missing, so loading a new level does not add
		// another one.
		if(hudText == null)
		{
			GameObject go = GameObject.Instantiate(Resources.Load(charHudTextEnd, typeof(GameObject))) as GameObject;
			go.transform.parent = HUDRoot.go.transform;
			go.transform.localScale = Vector3.one;
			
			hudText = go.GetComponent<CharacterHudText>();
			hudText.Initialize(placeholderOverhead, Vector3.zero);
			hudText.CharHealthHandler = this;
		}
	}

	void OnEnable()
	{
		// Removed first, so a player switched off and on again between floors is subscribed once.
		PlayerStats.onLevelUp -= this.OnLevelUp;
		PlayerStats.onStatsUpdate -= this.UpdateStats;
		PlayerStats.onLevelUp += this.OnLevelUp;
		PlayerStats.onStatsUpdate += this.UpdateStats;
	}

	void OnDestroy()
	{
		PlayerStats.onLevelUp -= this.OnLevelUp;
		PlayerStats.onStatsUpdate -= this.UpdateStats;
	}

	void OnLevelUp()
	{
		// health percentage should be restored when leveling up.
		healthPercentage = 1f;
		// Refilled here, as UpdateStats returns early when max health did not change; then
		// UpdateStats takes any new maximum.
		health = maxHealth;
		IngameHandler.Instance.UpdateHealth(health, maxHealth, healthPercentage);
		UpdateStats();
	}

	void UpdateStats()
	{
		if(maxHealth == charHandler.myAttributes.health) return;

		maxHealth = charHandler.myAttributes.health;
		// Keeps the same fraction of health. For example, a new max of 200 at 0.5 gives 100.
		health = maxHealth * healthPercentage;

		IngameHandler.Instance.UpdateHealth(health, maxHealth, healthPercentage);
	}

	// Needed modification to check character durability. Try not to change any parameters of this function.
	public override Vector2 TakeDamage(float damage, float criticalChance = 0.1f, float criticalModifier = 2, bool playerTakingDamage = false)
	{
		// Prepare to verify how much damage taken
		Vector2 damageResult = base.TakeDamage(damage, criticalChance, criticalModifier, true);

		// Store damage
		if(damageResult.x > 0)
		{
			// Only a positive damage result is counted. Zero or negative results are not recorded.
			GlobalStats.DamageTaken(damageResult.x);
		}

		IngameHandler.Instance.UpdateHealth(health, maxHealth, healthPercentage);

		return damageResult;
	}

	public override void RecoverHealth(float heal, float criticalChance = 0.1f, float criticalModifier = 1.5f)
	{
		base.RecoverHealth(heal, criticalChance, criticalModifier);
		IngameHandler.Instance.UpdateHealth(health, maxHealth, healthPercentage);
	}

	protected override void Death()
	{
		base.Death();
		GlobalStats.Died();
	}

}
