/*
 * Connects keyboard input to the player's attacks and dash. OnEnable subscribes BasicAttack, Dash
 * and, when a skill name is set, SpecialAttack, and OnDisable removes them under the same checks.
 * Start adds the equipped skill as a component looked up by name. Attack requests are ignored
 * while inAction or dashing. Coroutines set the secondary and special cooldown flags, and a level
 * load clears them.
 */
using UnityEngine;
using System.Collections;

public class PlayerSkillHandler : CharacterSkillHandler 
{
	[HideInInspector]
	public PlayerCharacterHandler playerCharHandler;
	
	protected float secondaryCooldown;
	protected float secondaryCooldownOriginal;

	protected bool secondaryOnCooldown;
	
	protected bool specialOnCooldown;

	protected SkillTemplate mySkill;

	protected override void Start()
	{
		base.Start();
		playerCharHandler = GetComponent<PlayerCharacterHandler>();

		if(PlayerStats.equippedSkillId != 0)
		{
			mySkill = gameObject.AddComponent(PlayerStats.equippedSkillName) as SkillTemplate;
		}
	}
	
	protected override void OnEnable()
	{
		base.OnEnable();

		KeyboardInputManager.Instance.onDashStart += this.Dash;
		KeyboardInputManager.Instance.onAttackStart += BasicAttack;
		// The same name test guards subscribing and unsubscribing, so SpecialAttack is removed
		// only if it was added, as long as equippedSkillName is unchanged in between.
		if(PlayerStats.equippedSkillName != null && PlayerStats.equippedSkillName != string.Empty && PlayerStats.equippedSkillName.Length > 0)
		{
			KeyboardInputManager.Instance.onSpecialAttackStart += SpecialAttack;
		}
		PlayerStats.onStatsUpdate += UpdateStats;
	}

	
	protected override void OnDisable()
	{
		base.OnDisable();

		if(KeyboardInputManager.Instance != null)
		{
			KeyboardInputManager.Instance.onDashStart -= this.Dash;
			KeyboardInputManager.Instance.onAttackStart -= BasicAttack;
			if(PlayerStats.equippedSkillName != null && PlayerStats.equippedSkillName != string.Empty && PlayerStats.equippedSkillName.Length > 0)
			{
				KeyboardInputManager.Instance.onSpecialAttackStart -= SpecialAttack;
			}
		}
		PlayerStats.onStatsUpdate -= UpdateStats;
	}

	public override void LevelWasLoaded()
	{
		base.LevelWasLoaded();
		secondaryOnCooldown = false;
		specialOnCooldown = false;
	}
	
	protected void UpdateStats()
	{
		// Example: secondaryCooldownOriginal 2 with attackSpeed 0.25 gives 2 / 1.25 = 1.6 seconds.
		secondaryCooldown = secondaryCooldownOriginal / (1 + PlayerStats.playerAttributes.attackSpeed);
	}

	protected void BasicAttack(Vector3 targetPosition)
	{
		if(!inAction && !dashing)
		{
			CallAttack(playerCharHandler.CurrentWeaponId, targetPosition);
		}
	}
	
	// attackId will only be passed in case of character using special ability.
	// If using basic attack, the system will already get his equipped weapon id.
	protected void SpecialAttack(Vector3 targetPosition)
	{
		if(!inAction && !dashing)
		{
			// Special attacks always pass attack id 10, not the equipped weapon id.
			CallAttack(10, targetPosition);
		}
	}
	
	protected IEnumerator RunSecondaryCooldown()
	{
		secondaryOnCooldown = true;
		
		yield return new WaitForSeconds(secondaryCooldown);
		
		secondaryOnCooldown = false;
	}
	
	public IEnumerator RunSpecialCooldown(float waitTime)
	{
		specialOnCooldown = true;
		
		yield return new WaitForSeconds(waitTime);
		
		specialOnCooldown = false;
	}

	protected override void Dash()
	{
		base.Dash();
		GlobalStats.DodgeUsed();
	}
}
