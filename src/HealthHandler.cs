using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Health, damage, status effects and movement/rotation/spell locks of a character.
/// The Player, Mob and Boss versions derive from this one.
/// </summary>
public class HealthHandler : MonoBehaviour
{
	#region TYPES
	// Stored as ints by DebuffInformation/FavoredStatusInformation, so only add new values at the end.
	public enum Status
	{
		DOTed,
		Feared,
		Rooted,
		Silenced,
		Slowed,
		Stunned,
		ReflectProjectiles
	}

	public enum CharacterType
	{
		Knight,
		Skeleton,
		ToughSkeleton,
		Thief,
		MeleeGladiator,
		RangedGladiator,
		MutantGladiator,
		Necromancer,
		EliteKnight,
		EliteSkeleton,
		EliteToughSkeleton,
		EliteThief,
		EliteMeleeGladiator,
		EliteRangedGladiator,
		EliteMutantGladiator,
		EliteNecromancer,
		MinibossKnight,
		MinibossSkeleton,
		MinibossToughSkeleton,
		MinibossThief,
		MinibossMeleeGladiator,
		MinibossRangedGladiator,
		MinibossMutantGladiator,
		MinibossNecromancer,
		BossGummy,
		BossIceKing,
		BossKeeOth,
		Gunther
	}

	public enum DamageEvent { Absorbed, Blocked, Dodged, Evaded, Reflected }

	public enum DebuffEvent { ResistedFear, ResistedRoots, ResistedSilence, ResistedSlow, ResistedStun }

	public delegate void OnTakeDamage(float damage, bool isCritical);
	public delegate void OnRecoverHealth(float heal, bool isCritical);
	public delegate void OnReceiveDebuff(Status status);
	public delegate void OnDamageEvent(DamageEvent dmgEvent);
	public delegate void OnDebuffEvent(DebuffEvent debuffEvent);
	public delegate void OnDeath();
	public delegate void OnInterrupt();
	#endregion

	#region EVENTS
	public event OnTakeDamage onTakeDamage;
	public event OnRecoverHealth onRecoverHealth;
	public event OnReceiveDebuff onReceiveDebuff;
	public event OnDamageEvent onDamageEvent;
#pragma warning disable 0067
	// No resistance stat exists yet, so nothing raises this.
	public event OnDebuffEvent onDebuffEvent;
#pragma warning restore 0067
	public event OnDeath onDeath;
	/// <summary>
	/// Raised by stun and fear.
	/// </summary>
	public event OnInterrupt onInterrupt;
	#endregion

	#region MEMBERS
	// Set by CharacterHandler.Awake.
	public Animator myAnimator;

	public Transform placeholderMiddle;
	public Transform placeholderOverhead;

	// Each active effect adds one entry and removes one when it ends, so overlapping effects
	// keep the status until the last one ends.
	public List<Status> afflictedStatus;

	protected CharacterHandler charHandler;
	protected CharacterHudText hudText;
	// Resources path of the overhead text; Mob and Boss set "MobHudText" before base.Awake.
	protected string charHudTextEnd = "PlayerHudText";

	protected float health;
	protected float maxHealth;
	protected float healthPercentage = 1f;
	// PlayerHealthHandler sets this; the base class does not read it.
	protected float takingDamageCooldown;

	private bool dead;
	private float movementMultiplier = 1f;
	private float slowMultiplier = 1f;

	private int movementLocks;
	private int rotationLocks;
	private int spellLocks;
	private int evasions;

	// ApplyDot gets no duration: it deals its damage once per interval, this many times.
	private const int DOT_TICKS = 3;
	private const float DOT_INTERVAL = 1f;
	#endregion

	#region PROPERTIES
	public bool Dead
	{
		get { return dead; }
	}

	public float Health
	{
		get { return health; }
	}

	public float MaxHealth
	{
		get { return maxHealth; }
	}

	/// <summary>
	/// From 0 to 1.
	/// </summary>
	public float HealthPercentage
	{
		get { return healthPercentage; }
	}

	public CharacterAttributes MyAttributes
	{
		get { return charHandler.myAttributes; }
	}

	/// <summary>
	/// The value read includes any active slow; setting it (dash, defense) leaves the slow in place.
	/// </summary>
	public float MovementMultiplier
	{
		get { return movementMultiplier * slowMultiplier; }
		set { movementMultiplier = value; }
	}

	/// <summary>
	/// Fraction of the damage removed after armor, e.g. 0.8 while defending.
	/// </summary>
	public float DamageResistance { get; set; }

	public bool IsEvading
	{
		get { return evasions > 0; }
	}

	public bool IsReflectingProjectiles
	{
		get { return afflictedStatus.Contains(Status.ReflectProjectiles); }
	}

	public bool IsFeared
	{
		get { return afflictedStatus.Contains(Status.Feared); }
	}

	public bool IsStunned
	{
		get { return afflictedStatus.Contains(Status.Stunned); }
	}

	public bool IsSilenced
	{
		get { return afflictedStatus.Contains(Status.Silenced); }
	}

	public bool IsSpellLocked
	{
		get { return spellLocks > 0; }
	}

	public bool IsMovementLocked
	{
		get { return movementLocks > 0 || afflictedStatus.Contains(Status.Rooted) || IsStunned || IsFeared; }
	}

	public bool IsRotationLocked
	{
		get { return rotationLocks > 0 || IsStunned || IsFeared; }
	}
	#endregion

	#region UNITY METHODS
	protected virtual void Awake()
	{
		charHandler = GetComponent<CharacterHandler>();
		MovementMultiplier = 1f;
		afflictedStatus = new List<Status>();
	}

	/// <summary>
	/// Max health is read here, not in Awake, because MobCharacterHandler.Awake scales the attributes.
	/// </summary>
	protected virtual void Start()
	{
		maxHealth = charHandler.myAttributes.health;
		health = maxHealth * healthPercentage;

		// Same as PlayerHealthHandler.OnLevelWasLoaded, which may have made it already.
		if(hudText != null)
			return;
		GameObject go = GameObject.Instantiate(Resources.Load(charHudTextEnd, typeof(GameObject))) as GameObject;
		go.transform.parent = HUDRoot.go.transform;
		go.transform.localScale = Vector3.one;

		hudText = go.GetComponent<CharacterHudText>();
		hudText.Initialize(placeholderOverhead, Vector3.zero);
		hudText.CharHealthHandler = this;
	}

	/// <summary>
	/// Coroutines stop with the object, so the timed effects, and the locks of the character's own
	/// actions, that are running when it is switched off (the player between floors, a mob out of
	/// range) would never end; they end here.
	/// </summary>
	void OnDisable()
	{
		movementLocks = 0;
		rotationLocks = 0;
		evasions = 0;
		afflictedStatus.Clear();
		slowMultiplier = 1f;
		movementMultiplier = 1f;
	}
	#endregion

	#region HEALTH
	/// <summary>
	/// Returns x = damage dealt and y = damage to reflect back to the attacker (hardness share of x).
	/// Evasion and the stat percentages (evasion, armor, hardness) are fractions, e.g. 0.1 for 10%.
	/// </summary>
	public virtual Vector2 TakeDamage(float damage, float criticalChance = 0.1f, float criticalModifier = 2f, bool playerTakingDamage = false)
	{
		if(dead)
			return Vector2.zero;

		// Evasion from a dash: the attack misses completely.
		if(IsEvading)
		{
			RaiseDamageEvent(DamageEvent.Evaded);
			if(playerTakingDamage)
				GlobalStats.AttackEvaded();
			return Vector2.zero;
		}

		// Chance to dodge from the evasion stat.
		if(Random.Range(0f, 1f) < MyAttributes.evasion)
		{
			RaiseDamageEvent(DamageEvent.Dodged);
			if(playerTakingDamage)
				GlobalStats.AttackDodged();
			return Vector2.zero;
		}

		bool isCritical = Random.Range(0f, 1f) < criticalChance;
		if(isCritical)
			damage *= criticalModifier;

		damage *= 1f - Mathf.Clamp01(MyAttributes.armor);

		if(DamageResistance > 0f && damage > 0f)
		{
			damage *= 1f - Mathf.Clamp01(DamageResistance);
			RaiseDamageEvent(damage > 0f ? DamageEvent.Blocked : DamageEvent.Absorbed);
		}

		if(damage <= 0f)
			return Vector2.zero;

		float reflected = damage * MyAttributes.hardness;
		if(reflected > 0f)
			RaiseDamageEvent(DamageEvent.Reflected);

		health = Mathf.Max(health - damage, 0f);
		UpdateHealthPercentage();

		if(onTakeDamage != null)
			onTakeDamage(damage, isCritical);

		if(health <= 0f)
			Death();

		return new Vector2(damage, reflected);
	}

	/// <summary>
	/// Heals up to max health; the event gets the amount actually recovered.
	/// </summary>
	public virtual void RecoverHealth(float heal, float criticalChance = 0.1f, float criticalModifier = 1.5f)
	{
		if(dead)
			return;

		bool isCritical = Random.Range(0f, 1f) < criticalChance;
		if(isCritical)
			heal *= criticalModifier;

		float recovered = Mathf.Min(heal, maxHealth - health);
		if(recovered <= 0f)
			return;

		health += recovered;
		UpdateHealthPercentage();

		if(onRecoverHealth != null)
			onRecoverHealth(recovered, isCritical);
	}

	protected virtual void Death()
	{
		dead = true;

		if(onDeath != null)
			onDeath();
	}

	void UpdateHealthPercentage()
	{
		healthPercentage = maxHealth > 0f ? health / maxHealth : 0f;
	}

	void RaiseDamageEvent(DamageEvent dmgEvent)
	{
		if(onDamageEvent != null)
			onDamageEvent(dmgEvent);
	}
	#endregion

	#region STATUS
	public void ApplyFear(float duration)
	{
		ApplyStatus(Status.Feared, duration);
		Interrupt();
	}

	public void ApplyRoot(float duration)
	{
		ApplyStatus(Status.Rooted, duration);
	}

	public void ApplySilence(float duration)
	{
		ApplyStatus(Status.Silenced, duration);
	}

	public void ApplyStun(float duration)
	{
		ApplyStatus(Status.Stunned, duration);
		Interrupt();
	}

	/// <summary>
	/// Multiplies movement by factor; while slows overlap the strongest one applies.
	/// </summary>
	public void ApplySlow(float duration, float factor)
	{
		if(dead)
			return;

		slowMultiplier = afflictedStatus.Contains(Status.Slowed) ? Mathf.Min(slowMultiplier, factor) : factor;
		StartCoroutine(RunSlow(duration));
		RaiseReceiveDebuff(Status.Slowed);
	}

	/// <summary>
	/// Deals damage every DOT_INTERVAL seconds, DOT_TICKS times.
	/// </summary>
	public void ApplyDot(float damage)
	{
		if(dead)
			return;

		StartCoroutine(RunDot(damage));
		RaiseReceiveDebuff(Status.DOTed);
	}

	public void ApplyEvasion(float duration)
	{
		StartCoroutine(RunEvasion(duration));
	}

	public void ApplyReflectProjectiles(float duration)
	{
		StartCoroutine(RunStatus(Status.ReflectProjectiles, duration));
	}

	void ApplyStatus(Status status, float duration)
	{
		if(dead)
			return;

		StartCoroutine(RunStatus(status, duration));
		RaiseReceiveDebuff(status);
	}

	void Interrupt()
	{
		if(!dead && onInterrupt != null)
			onInterrupt();
	}

	void RaiseReceiveDebuff(Status status)
	{
		if(onReceiveDebuff != null)
			onReceiveDebuff(status);
	}

	IEnumerator RunStatus(Status status, float duration)
	{
		afflictedStatus.Add(status);
		yield return new WaitForSeconds(duration);
		afflictedStatus.Remove(status);
	}

	IEnumerator RunSlow(float duration)
	{
		afflictedStatus.Add(Status.Slowed);
		yield return new WaitForSeconds(duration);
		afflictedStatus.Remove(Status.Slowed);

		if(!afflictedStatus.Contains(Status.Slowed))
			slowMultiplier = 1f;
	}

	IEnumerator RunDot(float damage)
	{
		afflictedStatus.Add(Status.DOTed);
		for(int i = 0; i < DOT_TICKS && !dead; i++)
		{
			yield return new WaitForSeconds(DOT_INTERVAL);
			// Virtual, so the player's health bar and stats update too.
			if(!dead)
				TakeDamage(damage, 0f, 1f);
		}
		afflictedStatus.Remove(Status.DOTed);
	}

	IEnumerator RunEvasion(float duration)
	{
		evasions++;
		yield return new WaitForSeconds(duration);
		evasions--;
	}
	#endregion

	#region LOCKS
	/// <summary>
	/// Locks movement until the matching RemoveMovementLock. Locks are counted, so nested calls work.
	/// </summary>
	public void ApplyMovementLock()
	{
		movementLocks++;
	}

	public void ApplyMovementLock(float duration)
	{
		StartCoroutine(RunMovementLock(duration));
	}

	public void RemoveMovementLock()
	{
		if(movementLocks > 0)
			movementLocks--;
	}

	/// <summary>
	/// Locks rotation until the matching RemoveRotationLock. Locks are counted, so nested calls work.
	/// </summary>
	public void ApplyRotationLock()
	{
		rotationLocks++;
	}

	public void ApplyRotationLock(float duration)
	{
		StartCoroutine(RunRotationLock(duration));
	}

	public void RemoveRotationLock()
	{
		if(rotationLocks > 0)
			rotationLocks--;
	}

	public void ApplySpellLock()
	{
		spellLocks++;
	}

	public void RemoveSpellLock()
	{
		if(spellLocks > 0)
			spellLocks--;
	}

	IEnumerator RunMovementLock(float duration)
	{
		ApplyMovementLock();
		yield return new WaitForSeconds(duration);
		RemoveMovementLock();
	}

	IEnumerator RunRotationLock(float duration)
	{
		ApplyRotationLock();
		yield return new WaitForSeconds(duration);
		RemoveRotationLock();
	}
	#endregion
}
