/*
 * Shows floating HUD text for the health events of one HealthHandler: damage and heal numbers,
 * debuff names, and damage or resist events. Assigning CharHealthHandler subscribes six handlers,
 * and OnDestroy removes them from that same handler. Start points the UIFollowTarget at the global
 * game and GUI cameras, and Initialize sets what it follows and at what offset. Subclasses set
 * damageColor in their own Start, and they may override OnDeath.
 */
using UnityEngine;

public class CharacterHudText : MonoBehaviour
{
    public HUDText damageHudText;
    public HUDText criticalHudText;
    public HUDText debuffHudText;
    public UIFollowTarget uiFollow;

    protected HealthHandler charHealthHandler;
    public HealthHandler CharHealthHandler
    {
        // Assign this once. Each assignment adds all six handlers to the new value, and OnDestroy
        // detaches them only from the last handler assigned.
        set
        {
            charHealthHandler = value;
            
            charHealthHandler.onTakeDamage += TakeDamage;
            charHealthHandler.onRecoverHealth += RecoverHealth;
            charHealthHandler.onReceiveDebuff += ApplyDebuff;
            charHealthHandler.onDamageEvent += DamageEvent;
            charHealthHandler.onDebuffEvent += DebuffEvent;
            charHealthHandler.onDeath += OnDeath;
        }
    }

    /// <summary>
    /// The base class never sets this, so it keeps its default value unless a subclass assigns it.
    /// </summary>
    protected Color damageColor;
    
    protected virtual void Awake()
    {        
    }
    
    protected virtual void Start()
    {
        uiFollow.gameCamera = GlobalVars.mainCamera;
        uiFollow.uiCamera = GlobalVars.guiCamera;
    }
    
    protected virtual void OnDestroy()
    {
        // Guards against a display that was never bound to a health handler.
        if (charHealthHandler == null)
            return;
        
        charHealthHandler.onTakeDamage -= TakeDamage;
        charHealthHandler.onRecoverHealth -= RecoverHealth;
        charHealthHandler.onReceiveDebuff -= ApplyDebuff;
        charHealthHandler.onDamageEvent -= DamageEvent;
        charHealthHandler.onDebuffEvent -= DebuffEvent;
        charHealthHandler.onDeath -= OnDeath;
    }

    public void Initialize(Transform target, Vector3 offset)
    {
        uiFollow.target = target;
        uiFollow.offsetToTarget = offset;
    }
    
    public virtual void TakeDamage(float damage, bool isCritical = false)
    {
        // Critical hits go to their own HUDText, so they can be styled separately from normal
        // damage.
        if (isCritical)
            criticalHudText.Add(damage, damageColor, 0f, isCritical);
        else
            damageHudText.Add(damage, damageColor);
    }

    public virtual void RecoverHealth(float heal, bool isCritical = false)
    {
        // Heals share the damage text but always use the heal color, not damageColor.
        damageHudText.Add(heal, DataStore.Instance.colors.heal, 0f, isCritical);
    }

    public virtual void ApplyDebuff(HealthHandler.Status status)
    {
        string debuffName = string.Empty;
        // Only these five statuses show text. Any other status, such as ReflectProjectiles, shows
        // nothing.
        switch (status)
        {
            case HealthHandler.Status.Feared:
                debuffName = LanguageDictionary.genericStrings[305];
                debuffHudText.Add(debuffName, DataStore.Instance.colors.fear);
                break;
            case HealthHandler.Status.Rooted:
                debuffName = LanguageDictionary.genericStrings[306];
                debuffHudText.Add(debuffName, DataStore.Instance.colors.root);
                break;
            case HealthHandler.Status.Slowed:
                debuffName = LanguageDictionary.genericStrings[307];
                debuffHudText.Add(debuffName, DataStore.Instance.colors.slow);
                break;
            case HealthHandler.Status.Silenced:
                debuffName = LanguageDictionary.genericStrings[308];
                debuffHudText.Add(debuffName, DataStore.Instance.colors.silence);
                break;
            case HealthHandler.Status.Stunned:
                debuffName = LanguageDictionary.genericStrings[309];
                debuffHudText.Add(debuffName, DataStore.Instance.colors.stun);
                break;
        }
    }
    
    public virtual void DamageEvent(HealthHandler.DamageEvent dmgEvent)
    {
        string dmgName = string.Empty;
        switch (dmgEvent)
        {
            case HealthHandler.DamageEvent.Absorbed: dmgName = LanguageDictionary.genericStrings[304]; break;
            case HealthHandler.DamageEvent.Blocked: dmgName = LanguageDictionary.genericStrings[303]; break;
            case HealthHandler.DamageEvent.Dodged: dmgName = LanguageDictionary.genericStrings[300]; break;
            case HealthHandler.DamageEvent.Evaded: dmgName = LanguageDictionary.genericStrings[302]; break;
            case HealthHandler.DamageEvent.Reflected: dmgName = LanguageDictionary.genericStrings[301]; break;
        }

        // An event value not matched above still calls Add, with an empty string.
        debuffHudText.Add(dmgName, DataStore.Instance.colors.special);
    }
    
    public virtual void DebuffEvent(HealthHandler.DebuffEvent debuffEvent)
    {
        string debuffName = string.Empty;
        switch (debuffEvent)
        {
            case HealthHandler.DebuffEvent.ResistedFear: debuffName = LanguageDictionary.genericStrings[310]; break;
            case HealthHandler.DebuffEvent.ResistedRoots: debuffName = LanguageDictionary.genericStrings[311]; break;
            case HealthHandler.DebuffEvent.ResistedSilence: debuffName = LanguageDictionary.genericStrings[313]; break;
            case HealthHandler.DebuffEvent.ResistedSlow: debuffName = LanguageDictionary.genericStrings[312]; break;
            case HealthHandler.DebuffEvent.ResistedStun: debuffName = LanguageDictionary.genericStrings[314]; break;
        }

        // As in DamageEvent, an unmatched value adds an empty string.
        debuffHudText.Add(debuffName, DataStore.Instance.colors.special);
    }

    /// <summary>
    /// An empty hook; MobHudText overrides it to hide its health bar.
    /// </summary>
    protected virtual void OnDeath()
    {
    }
}
