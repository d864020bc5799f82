/*
 * A base MonoBehaviour for a character's actions. Awake caches sibling components, and while
 * enabled it subscribes its damage and interrupt hooks to the HealthHandler's events. Attacks,
 * defense and dashing are gated on health status checks and on shared boolean flags. Each timed
 * state runs in a coroutine that sets a flag, waits, then clears it, so the gate checks see
 * dashes, cooldowns and the global cooldown through the same booleans. StartDefense changes
 * movement and resistance, and EndDefense reverses those changes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CharacterSkillHandler : MonoBehaviour {
    public CharacterSkillHandler() {}

	public delegate void OnAttackProc( HealthHandler targetHealthHandler );

	public event OnAttackProc onAttackProc;

	public string swooshSG;

	public List<SkillInfos> skillList;
	public Transform[] mainHandWeaponHolder;
	public Transform[] offHandWeaponHolder;

	public float dashMultiplier = 1.5f;
	public float dashDuration = 0.5f;
	private float dashCooldown = 0.6f;

	public float defenseMultiplier = 0.2f;
	public float defenseReflectWindow = 0.2f;
	public float defenseDamageResistance = 0.8f;
	private float defenseCooldown = 0.3f;

	/// <summary>
	/// Length in seconds used by the parameterless TriggerGlobalCooldown.
	/// </summary>
	protected float globalCooldownTimer = 1.0f;
	private bool dashOnCooldown;

	//These are read by other scripts
	protected bool dashing;
	public bool Dashing
	{
		get { return dashing; }
	}
	private bool defenseOnCooldown;
	protected bool defending;

	protected bool isOnGlobalCooldown;
	protected bool inAction;
	public bool InAction
	{
		get { return inAction; }
		set { inAction = value; }
	}

	protected HealthHandler healthHandler;
	public HealthHandler HPHandler
	{
		get { return healthHandler; }
	}
	protected Transform myTransform;
	protected CharacterMover charMover;
	public CharacterMover CharMover
	{
		get { return charMover; }
	}
	protected CharacterTextHandler textHandler;

	protected Animator myAnimator;
	public Animator MyAnimator
	{
		get { return myAnimator; }
	}
	protected CharacterHandler charHandler;


    #region GENERAL
    /// <summary>
    /// CharacterHandler must be on the same object, because myAnimator is read from it; if it is
    /// missing, this throws a NullReferenceException.
    /// </summary>
    protected virtual void Awake()
    {

        myTransform = transform; // use the faster myTransform to access Transform properties 
        healthHandler = GetComponent<HealthHandler>();
        charMover = GetComponent<CharacterMover>();
        textHandler = GetComponent<CharacterTextHandler>();
        charHandler = GetComponent<CharacterHandler>();

        myAnimator = charHandler.myAnimator;
    }

    protected virtual void Start(){
	}

    protected virtual void OnEnable()
    {
        // If references are still unset when the object is enabled, Awake fills them here so the
        // subscriptions below do not dereference null.
        if (healthHandler == null)
            Awake();
        // Coroutines stop with the object, so a dash, cooldown or action that was running when it
        // was switched off never cleared its flag; it is cleared here.
        dashing = dashOnCooldown = defenseOnCooldown = isOnGlobalCooldown = inAction = false;
        healthHandler.onTakeDamage += new HealthHandler.OnTakeDamage(TakeDamage);
        healthHandler.onInterrupt += new HealthHandler.OnInterrupt(Interrupted);
    }

    /// <summary>
    /// Delegate removal matches on target and method, so these freshly built delegates unsubscribe
    /// the ones added in OnEnable.
    /// </summary>
    protected virtual void OnDisable()
    {
        healthHandler.onTakeDamage -= new HealthHandler.OnTakeDamage(TakeDamage);
        healthHandler.onInterrupt -= new HealthHandler.OnInterrupt(Interrupted);
    }

	public virtual void LevelWasLoaded() {
	}

	/// <summary>
	/// In this base version, atkIndex and targetPosition are not read. It returns false for a dead,
	/// feared, stunned, silenced or spell-locked character, or during the global cooldown;
	/// otherwise it enters combat and returns true. Unlike the Vector3 overload, it does not check
	/// inAction.
	/// </summary>
	public virtual bool CallAttack( int atkIndex, Transform targetPosition )
	{
		if( healthHandler.Dead ) return false;
		if( healthHandler.IsFeared ) return false;
		if( healthHandler.IsStunned ) return false;
		if( healthHandler.IsSilenced ) return false;
		if( healthHandler.IsSpellLocked ) return false;
		if( isOnGlobalCooldown ) return false;

		charHandler.EnterCombat();

		return true;
	}
	
	/// <summary>
	/// This overload refuses while inAction is set but does not check the global cooldown;
	/// otherwise it uses the same status checks as the Transform overload.
	/// </summary>
	public virtual bool CallAttack( int atkIndex, Vector3 targetPosition )
	{
        if (healthHandler.Dead) return false;

		if( inAction ) return false;

		if( healthHandler.IsFeared ) return false;
		if( healthHandler.IsStunned ) return false;
		if( healthHandler.IsSilenced ) return false;
		if( healthHandler.IsSpellLocked ) return false;

		charHandler.EnterCombat();
		return true;
	}

	/// <summary>
	/// Runs on the HealthHandler's onTakeDamage event only while this component is enabled; it does
	/// nothing in the base class.
	/// </summary>
	protected virtual void TakeDamage( float damage, bool isCritical )
	{
	}
	
	/// <summary>
	/// atkIndex must be a valid index into skillList, or the list indexer throws. If two of these
	/// overlap on one index, the first to finish clears the flag early.
	/// </summary>
	protected IEnumerator TriggerCooldown( int atkIndex, float cooldownTime )
	{
		skillList[atkIndex].OnCooldown = true;
		
		yield return new WaitForSeconds( cooldownTime );
		
		skillList[atkIndex].OnCooldown = false;
	}

	protected IEnumerator TriggerGlobalCooldown( float waitTime )
	{
		isOnGlobalCooldown = true;

		yield return new WaitForSeconds( waitTime );

		isOnGlobalCooldown = false;
	}	

	/// <summary>
	/// Uses globalCooldownTimer, so with the default of 1.0 it blocks gated actions for one second.
	/// </summary>
	protected IEnumerator TriggerGlobalCooldown()
	{
		isOnGlobalCooldown = true;

		yield return new WaitForSeconds( globalCooldownTimer );

		isOnGlobalCooldown = false;
	}
    #endregion

    #region SKILLS

    /// <summary>
    /// Movement drops to defenseMultiplier (0.2, one fifth of normal speed) and resistance rises by
    /// 0.8. A reflect window of 0.2 seconds opens, and the 0.3 second cooldown counts from this
    /// call, not from EndDefense.
    /// </summary>
    protected void StartDefense()
    {
        if (isOnGlobalCooldown) return;
        if (defenseOnCooldown) return;
        if (dashing) return;
        if (inAction) return;

        defending = true;
        myAnimator.SetBool("Defending", true);

        healthHandler.MovementMultiplier = defenseMultiplier;
        // Resistance is added rather than set, so each successful StartDefense needs exactly one
        // EndDefense to return the total to its prior value (for example 0 to 0.8 and back to 0).
        healthHandler.DamageResistance += defenseDamageResistance;
        healthHandler.ApplyReflectProjectiles(defenseReflectWindow);
        StartCoroutine(RunDefenseCooldown());
    }

    /// <summary>
    /// This has no guard of its own. It resets the movement multiplier to 1.0 rather than to any
    /// earlier value, and it subtracts resistance whether or not defense had started.
    /// </summary>
    protected void EndDefense()
    {
        defending = false;
        myAnimator.SetBool("Defending", false);

        healthHandler.MovementMultiplier = 1.0f;
        healthHandler.DamageResistance -= defenseDamageResistance;
    }

    IEnumerator RunDefenseCooldown()
    {
        defenseOnCooldown = true;
        yield return new WaitForSeconds(defenseCooldown);
        defenseOnCooldown = false;
    }

    /// <summary>
    /// Refused while in action, on global cooldown, movement-locked, on dash cooldown or defending.
    /// Rotation lock and evasion last dashDuration, and both coroutines start in the same frame.
    /// With 0.5 seconds of dash and a 0.6 second cooldown, the next dash is allowed 0.1 seconds
    /// after this one ends.
    /// </summary>
    protected virtual void Dash()
    {
        if (inAction) return;
        if (isOnGlobalCooldown) return;
        if (healthHandler.IsMovementLocked) return;
        if (dashOnCooldown) return;
        if (defending) return;

        healthHandler.ApplyRotationLock(dashDuration);
        healthHandler.ApplyEvasion(dashDuration);

        StartCoroutine(RunDash());
        StartCoroutine(RunDashCooldown());
    }

    /// <summary>
    /// For dashDuration seconds, speed is multiplied by dashMultiplier (1.5) and then set back to
    /// 1.0.
    /// </summary>
    IEnumerator RunDash()
    {
        dashing = true;
        myAnimator.SetTrigger("Dash");
        healthHandler.MovementMultiplier = dashMultiplier;

        yield return new WaitForSeconds(dashDuration);
        dashing = false;
        healthHandler.MovementMultiplier = 1.0f;
    }

    IEnumerator RunDashCooldown()
    {
        dashOnCooldown = true;
        yield return new WaitForSeconds(dashCooldown);
        dashOnCooldown = false;
    }


    /// <summary>
    /// The null check avoids invoking the event when no handler is subscribed.
    /// </summary>
    public void ProcAttack(HealthHandler targetHealthHandler)
    {
        if (onAttackProc != null)
        {
            onAttackProc(targetHealthHandler);
        }
    }

    /// <summary>
    /// Plays the sound group named by swooshSG at this character's position.
    /// </summary>
    public void PlaySwooshSound() {
        MasterAudio.PlaySound3DAndForget(swooshSG, myTransform, false);
    }



    #endregion

    /// <summary>
    /// Runs on the HealthHandler's onInterrupt event while enabled; it does nothing in the base
    /// class.
    /// </summary>
    protected virtual void Interrupted() {}	
}
