using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Base attack. Call the setters before enabling, since OnEnable and DealDamage read these fields.
/// </summary>
public class AttackHandler : MonoBehaviour
// Controls any and all attacks a character can make. Used for normal attacks and special skills, along with attacks
// created by traps, like spike floors, fal traps, barricades, etc
{
    public AttackCollider atkCollider;

    //Change these variables from outside to set attack damage and shake screen intesity (or other settings)
    //Change this value to make a slower/shorter attack. Keep EndlessAttackHandler colliders enabled and code your 
    //own attack pattern if you don't want a single attack handler to show itself as a collider more than once
    protected float criticalMultiplier = 2f;
    protected float atkColliderDuration = 0.1f;
    protected float attackHandlerDuration = 4f;
    protected float shakeCameraIntensity = 2f;
    protected int shakeCameraQuantity = 1;
    protected GameObject atkColliderObject;

    protected List<FavoredStatusInformation> favoredTargets = null; //list of status that deals more damage to characters with them
    protected List<DebuffInformation> debuffList = null; //list of debuffs this attack inflicts

    protected float damage = 0; //how much dmg this attack deals
    protected float force = 0; //how much knockback it deals
    protected Vector3 pushbackOrigin = Vector3.zero; //awesome variable that creates a pushback effect around the collider!
    protected float pushbackDistance;

    //Sounds
    public SoundGroupCreator sgOnEnable;
    public SoundGroupCreator sgOnHit;
    public SoundGroupCreator sgOnDestroy;

    //Effects
    protected bool slowMotion = false; //does it deal the cool slow motion effect?
    protected int targetsHit = 0;
    protected bool shakeCamera = false; //does it shake the screen on receival?
    bool canProc = false; //can it trigger talents? useful for when a portion of the skillAttack is being controlled by another skill
    //e.g. hell cyclone calculating the damage of all the attacks together and only proccing once
    protected float totalDamage = 0;
    
    //flags
    bool firstInit = true;
    bool soundInitialized = false; //Default values for sounds are initialized in the Start() method
    protected bool destroyed = false;

    public delegate void OnTargetHit();
    public event OnTargetHit onTargetHit; //Attack hit a target
    public delegate void OnDestruction(Vector3 destructionPos);
    public event OnDestruction onDestruction; //Can be used to instantiate something when the attack is destroyed

    //caches
    protected HealthHandler healthHandler;
    protected GameObject myGameObject;
    protected Transform myTransform;
    protected HealthHandler casterHealthHandler; //caches HealthHandler belonging the character that sent the attack
    protected CharacterSkillHandler casterSkillHandler;
    bool canLeechLife = true;
    bool canReflectDamage = true;

    #region Properties
    /// <summary>
    /// Each entry adds damage times its modifier when the target carries that status.
    /// </summary>
    public void FavoredTargetStatus(FavoredStatusInformation infos)
    {
        if(favoredTargets == null)
            favoredTargets = new List<FavoredStatusInformation>();
        favoredTargets.Add(infos);
    }
    public void DebuffList(DebuffInformation infos)
    {
        if(debuffList == null)
            debuffList = new List<DebuffInformation>();
        debuffList.Add(infos);
    }
    public void DebuffList(DebuffInformation[] infos)
    {
        if(debuffList == null)
            debuffList = new List<DebuffInformation>();
        // A byte loop counter overflows with more than 255 entries.
        for(byte i = 0; i < infos.Length; i++)
            debuffList.Add(infos[i]);
    }
    public float Damage { set { damage = value; } }
    public float Force { set { force = value; } }
    public float CriticalMultiplier { set { criticalMultiplier = value; } }
    public Vector3 PushbackOrigin { set { pushbackOrigin = value; } }
    public float PushbackDistance { set { pushbackDistance = value; } }
    public float AtkColliderDuration { set { atkColliderDuration = value; } }
    public float AttackHandlerDuration { set { attackHandlerDuration = value; } }
    /// <summary>
    /// Marks the sounds as set up so that Start does not run the default setup again.
    /// </summary>
    public void InitializeSounds(SkillInfos skillInfo)
        { soundInitialized = true; InitializeSoundHelper(skillInfo); }
    void InitializeSoundHelper(SkillInfos skillInfo)
    {
        if(!string.IsNullOrEmpty(skillInfo.sgOnEnable.soundGroup))
        {
            sgOnEnable = skillInfo.sgOnEnable;
            // Creates the sound group only when Master Audio does not have it yet, so repeat
            // attacks reuse the group.
            if(!MasterAudio.SoundGroupExists(sgOnEnable.soundGroup))
                Instantiate(sgOnEnable.soundGroupCreator);
        }
        if(!string.IsNullOrEmpty(skillInfo.sgOnHit.soundGroup))
        {
            sgOnHit = skillInfo.sgOnHit;
            if(!MasterAudio.SoundGroupExists(sgOnHit.soundGroup))
                Instantiate(sgOnHit.soundGroupCreator);
        }
        if(!string.IsNullOrEmpty(skillInfo.sgOnDestroy.soundGroup))
        {
            sgOnDestroy = skillInfo.sgOnDestroy;
            if(!MasterAudio.SoundGroupExists(sgOnDestroy.soundGroup))
                Instantiate(sgOnDestroy.soundGroupCreator);
        }
    }
    public void InitializeSounds()
        { soundInitialized = true; InitializeSoundHelper(); }
    void InitializeSoundHelper()
    {
        if(!string.IsNullOrEmpty(sgOnEnable.soundGroup) && !MasterAudio.SoundGroupExists(sgOnEnable.soundGroup))
            Instantiate(sgOnEnable.soundGroupCreator);
        if(!string.IsNullOrEmpty(sgOnHit.soundGroup) && !MasterAudio.SoundGroupExists(sgOnHit.soundGroup))
            Instantiate(sgOnHit.soundGroupCreator);
        if(!string.IsNullOrEmpty(sgOnDestroy.soundGroup) && !MasterAudio.SoundGroupExists(sgOnDestroy.soundGroup))
            Instantiate(sgOnDestroy.soundGroupCreator);
    }
    public bool SlowMotion { set { slowMotion = value; } }
    public bool ShakeCamera { set { shakeCamera = value; } }
    public float ShakeCameraIntensity { set { shakeCameraIntensity = value; } }
    public int ShakeCameraQuantity { set { shakeCameraQuantity = value; } }
    public bool CanProc { set { canProc = value; } }
    public bool CanLeechLife { set { canLeechLife = value; } }
    public bool CanReflectDamage { set { canReflectDamage = value; } }
    public HealthHandler CasterHealthHandler { set { casterHealthHandler = value; } }
    public CharacterSkillHandler CasterSkillHandler { set { casterSkillHandler = value; } }
    #endregion

    #region Initial Methods
    protected virtual void Awake()
    {
        atkCollider.Handler = this;
        atkColliderObject = atkCollider.gameObject;
        atkColliderObject.SetActive(false);
        myGameObject = gameObject;
        myTransform = transform;
        // The first OnEnable after Awake is skipped, so no enable sound plays for the pooled first
        // activation.
        firstInit = true;
    }

    protected virtual void Start()
    {
        if(!soundInitialized)
            InitializeSounds();
    }

    protected virtual void OnEnable()
    {
        if(firstInit)
        {
            firstInit = false;
            return;
        }
        // Reset for reuse from the pool: allows a new destruction and clears the hit count.
        destroyed = false;
        if(!string.IsNullOrEmpty(sgOnEnable.soundGroup))
            MasterAudio.PlaySound3DAndForget(sgOnEnable.soundGroup, myTransform);
        targetsHit = 0;
    }
    #endregion

    #region Custom Methods
    /// <summary>
    /// The target may be null when the collider belongs to an object with no HealthHandler.
    /// </summary>
    public virtual void DealDamage(HealthHandler targetHealthHandler, Rigidbody targetRigidbody) //called by an attack collider
    {
        if(targetHealthHandler == null)
            return;

        // The event fires even when the target evades.
        if(onTargetHit != null)
            onTargetHit();

        // Hits that land within 0.1 s of each other add up for the slow-motion threshold; each new
        // hit restarts the timer.
        if(!targetHealthHandler.IsEvading)
        {
            targetsHit++;
            StopCoroutine("ResetHitCounter");
            StartCoroutine("ResetHitCounter");
        }

        //calculates any increment to the damage of this attack from the target's status, and stores it in totalDamage
        totalDamage = damage;
        if(favoredTargets != null)
        {
            for(byte i = 0; i < favoredTargets.Count; i++)
            {
                if(targetHealthHandler.afflictedStatus.Contains(favoredTargets[i].type))
                    totalDamage += damage * favoredTargets[i].modifier;
            }
        }
        //trigger this attack's procs
        if(!targetHealthHandler.IsEvading && canProc)
            casterSkillHandler.ProcAttack(targetHealthHandler);

        //total damage
        Vector2 totalDamageDealt = new Vector2();
        // TakeDamage returns x as the damage dealt and y as the damage to reflect back; both drive
        // the leech and reflect steps below.
        if(casterHealthHandler != null) //if there's a caster for this attack (which there should be)
            totalDamageDealt = targetHealthHandler.TakeDamage(totalDamage * casterHealthHandler.MyAttributes.attackPower,
                                                              casterHealthHandler.MyAttributes.criticalChance, criticalMultiplier, false);
        else
            totalDamageDealt = targetHealthHandler.TakeDamage(totalDamage, 0, criticalMultiplier, false);

        // Knockback points away from pushbackOrigin when it is set, and away from this attack
        // otherwise.
        if(!targetHealthHandler.IsReflectingProjectiles && !targetHealthHandler.IsEvading && targetRigidbody != null && force != 0)
        {
            if(pushbackOrigin != Vector3.zero)
                targetRigidbody.AddForce((targetRigidbody.transform.position - pushbackOrigin).normalized * this.force, ForceMode.Impulse);
            else
                targetRigidbody.AddForce((targetRigidbody.transform.position - myTransform.position).normalized * this.force, ForceMode.Impulse);
        }

        //damage reflect
        if(canReflectDamage && !targetHealthHandler.IsEvading && casterHealthHandler != null && !casterHealthHandler.Dead && totalDamageDealt.y > 0)
            casterHealthHandler.TakeDamage(totalDamageDealt.y, 0, 1f, false);

        //life leech
        if(canLeechLife && !targetHealthHandler.IsEvading && casterHealthHandler != null
            && !casterHealthHandler.Dead && totalDamageDealt.x > 0 && casterHealthHandler.MyAttributes.lifeLeech > 0)
            casterHealthHandler.RecoverHealth(totalDamageDealt.x * casterHealthHandler.MyAttributes.lifeLeech, 0, 1f);

        //impact sound
        if(!targetHealthHandler.IsEvading && !string.IsNullOrEmpty(sgOnHit.soundGroup))
            MasterAudio.PlaySound3DAndForget(sgOnHit.soundGroup, myTransform);

        if(debuffList != null && !targetHealthHandler.IsEvading)
        {
            for(byte i = 0; i < debuffList.Count; i++)
            {
                // Each debuff makes its own roll; a chanceToApply of 1 always applies it.
                if(Random.Range(0f, 1f) < debuffList[i].chanceToApply)
                {
                    switch(debuffList[i].type)
                    {
                        case HealthHandler.Status.DOTed:
                            // The DoT strength is 20% of the pre-attack-power damage, including
                            // the favored-status bonus.
                            targetHealthHandler.ApplyDot(totalDamage * 0.20f);
                            break;
                        case HealthHandler.Status.Feared:
                            targetHealthHandler.ApplyFear(debuffList[i].duration);
                            break;
                        case HealthHandler.Status.Rooted:
                            targetHealthHandler.ApplyRoot(debuffList[i].duration);
                            break;
                        case HealthHandler.Status.Silenced:
                            targetHealthHandler.ApplySilence(debuffList[i].duration);
                            break;
                        case HealthHandler.Status.Slowed:
                            // Slow always uses a factor of 0.5, whatever the debuff data holds.
                            targetHealthHandler.ApplySlow(debuffList[i].duration, 0.5f);
                            break;
                        case HealthHandler.Status.Stunned:
                            targetHealthHandler.ApplyStun(debuffList[i].duration);
                            break;
                    }
                }
            }
        }

        //shake camera
        if(shakeCamera)
            EffectsHandler.Instance.ShakeCamera(shakeCameraIntensity, shakeCameraQuantity);

        //slow motion
        if(slowMotion && targetsHit >= EffectsHandler.Instance.SlowMotionThreshold)
            EffectsHandler.Instance.SlowTime();
    }

    // useful to determine if enough impacts were generated for a slow motion effect
    IEnumerator ResetHitCounter()
    {
        yield return new WaitForSeconds(0.1f);
        targetsHit = 0;
    }

    /// <summary>
    /// Stops pending timers, such as the timed destruction, before destroying at once.
    /// </summary>
    public void InterruptDamage()
    {
        StopAllCoroutines();
        Destruction();
    }

    protected virtual void Destruction()
    {
        // Guards against running twice, so the destruction sound and event fire once for each
        // activation.
        if(destroyed)
            return;
        destroyed = true;
        if(onDestruction != null)
            onDestruction(myTransform.position);
        if(!string.IsNullOrEmpty(sgOnDestroy.soundGroup))
            MasterAudio.PlaySound3DAndForget(sgOnDestroy.soundGroup, myTransform);
        atkColliderObject.SetActive(false);
        // A coroutine cannot start on an inactive object, so the deactivation is skipped in that
        // case.
        if(myGameObject.activeInHierarchy)
            StartCoroutine(DeactivateHandler());
    }
    #endregion

    #region Coroutines
    protected virtual IEnumerator TimedDestruction(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Destruction();
    }

    /// <summary>
    /// Keeps the object alive for attackHandlerDuration after destruction, so sounds and effects
    /// can finish.
    /// </summary>
    protected virtual IEnumerator DeactivateHandler()
    {
        yield return new WaitForSeconds(attackHandlerDuration);
        myGameObject.SetActive(false);
    }
    #endregion
}
