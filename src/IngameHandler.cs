/*
 * Runs the in-game HUD. Awake and Start read the current character, equipment and counters from
 * PlayerStats and fill the labels, bars and weapon slots. Start then subscribes to PlayerStats and
 * PowerUpHandler events so later changes reach the HUD, and OnDestroy removes the same handlers.
 * UpdateHealth sets the health bars and also picks which face frames the UpdateFrame loop cycles
 * through. Power-up pickups create or reuse an icon and pass its slot to the popup, which calls
 * AdjustPowerUp back once it is ready.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class IngameHandler : MonoBehaviour
{
    /// <summary>
    /// Raised by FinishGameOver after the restart has been requested.
    /// </summary>
    public delegate void OnFinishDeath();
    public event OnFinishDeath onFinishDeath;

    /// <summary>
    /// Panels that are tweened in by Start and ShowGameInterface, and tweened out by
    /// HideGameInterface and the game-over sequence.
    /// </summary>
    public GenericHudTweener[] hudTweeners;

    public UISprite healthBar;
    public UISprite healthBarBackground;
    public UILabel healthLabel;
    /// <summary>
    /// Handle to the running back-bar drain, kept so the next UpdateHealth can stop it before
    /// starting another.
    /// </summary>
    private Job healthBarJob;

    public UILabel expBarLevelLabel;
    public UISprite expBarSprite;

    public UILabel goldLabel;

    public UILabel keysLabel;

    public UILabel potionLabel;
    public UISprite potionCooldownSprite;
    /// <summary>
    /// Kept so RunRefundPotion can stop the cooldown sweep that UsePotion started.
    /// </summary>
    private Job potionCooldownJob;

    public GenericHudTweener pauseTweener;
    public UISprite pauseBlackFade;
    private bool isPaused;

    public Color outOfAmmoColor;
    public Color fullOfAmmoColor;
    
    public UISprite mainWeaponSprite;
    public UISprite secondaryWeaponSprite;
    public UISprite specialSkillSprite;
    
    public UISprite mainWeaponCooldown;
    public UISprite secondaryWeaponCooldown;
    public UISprite specialSkillCooldown;

    public UILabel secondaryWeaponAmmo;

    /// <summary>
    /// Index 0 holds the main holder's layout from Awake (the front slot) and index 1 holds the
    /// secondary holder's; SwitchWeapon swaps which holder goes to which slot.
    /// </summary>
    private List<Vector3> weaponPositions;
    private List<Vector3> weaponScales;
    private GameObject mainWeaponHolder;
    private GameObject secondaryWeaponHolder;

    public GameObject secondaryArrow;
    public GameObject secondaryShortcut;
    public GameObject specialShortcut;
    private GameObject specialSkillHolder;

    /// <summary>
    /// Set in Awake from the first equipped ranged weapon; it stays 0 when none is equipped.
    /// UpdateAmmoText uses it as the divisor for its colour ramps.
    /// </summary>
    private int maxAmmoQuantity;

    public GameObject powerUpIconPrefab;
    public Transform powerUpInfoHolder;
    /// <summary>
    /// powerUps and powerUpInfos are parallel lists: the same index names a power-up and its icon,
    /// and both lists only ever grow by appending.
    /// </summary>
    private List<PowerUpBase> powerUps;
    private List<PowerUpInfo> powerUpInfos;
    /// <summary>
    /// Horizontal spacing of icons inside powerUpInfoHolder. Slot i sits at x = i * 240, so slot 2
    /// is at 480.
    /// </summary>
    private float powerUpIconOffset = 240F;
	public PowerUpPopupHandler powerUpPopup;

    public UIFollowTarget interactIconFollower;
    public GameObject interactLocked;
    public GameObject interactRegular;
    private bool isInteractiveIconOpen;

    public UISprite charFace;
    /// <summary>
    /// animationNames holds the face sprite names being cycled and curAnimIndex is the next one to
    /// show. currentAnimation is 0 for the healthy set, 1 for the low-health set, and -1 before the
    /// first UpdateHealth, so that first call always fills the list.
    /// </summary>
    private List<string> animationNames;
    private int curAnimIndex;
    private int currentAnimation = -1;

    public DungeonFloorPopupHandler dungeonFloor;

    public GenericHudTweener gameOverTweener;
    public UILabel gameOverLabel;
    public UISprite gameOverSprite;
    public GameObject gameOverChat;

    public GameObject levelUpLabel;
    public Animator levelUpAnimator;
    public GameObject levelUpHolder;

    public HUDText genericMessage;
    public Color messageColor;

    private static IngameHandler instance;
    /// <summary>
    /// Falls back to a scene search when the static is unset; Awake sets the static and OnDestroy
    /// clears it.
    /// </summary>
    public static IngameHandler Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType(typeof(IngameHandler)) as IngameHandler;
            }
            
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
        animationNames = new List<string>();

        // The interact icon starts hidden and at zero scale.
        interactIconFollower.gameObject.SetActive(false);
        interactIconFollower.transform.localScale = Vector3.zero;

        powerUps = new List<PowerUpBase>();
        powerUpInfos = new List<PowerUpInfo>();

        // The popup gets the icon holder and the spacing so it can work out where slot icons sit.
        powerUpPopup.ReceiverTransform = powerUpInfoHolder;
        powerUpPopup.InterfaceDistanceOffset = powerUpIconOffset;

        pauseBlackFade.alpha = 0;

        mainWeaponHolder = mainWeaponSprite.transform.parent.gameObject;
        secondaryWeaponHolder = secondaryWeaponSprite.transform.parent.gameObject;
        specialSkillHolder = specialSkillSprite.transform.parent.gameObject;
        mainWeaponCooldown.fillAmount = 0;
        secondaryWeaponCooldown.fillAmount = 0;
        specialSkillCooldown.fillAmount = 0;

        // The original slot layout is captured before any SwitchWeapon call moves the holders.
        weaponPositions = new List<Vector3>();
        weaponPositions.Add(mainWeaponHolder.transform.localPosition);
        weaponPositions.Add(secondaryWeaponHolder.transform.localPosition);

        weaponScales = new List<Vector3>();
        weaponScales.Add(mainWeaponHolder.transform.localScale);
        weaponScales.Add(secondaryWeaponHolder.transform.localScale);

        levelUpLabel.transform.localScale = Vector3.zero;
        levelUpLabel.GetComponentInChildren<UILabel>().text = LanguageDictionary.genericStrings[1003];
        levelUpHolder.gameObject.SetActive(false);

        // The first equipped melee weapon's id becomes the main sprite name; if none is equipped,
        // the sprite keeps the name it already had.
        for (byte i = 0; i < PlayerStats.currentCharacter.meleeWeapons.Length; ++i)
        {
            if (PlayerStats.currentCharacter.meleeWeapons[i].weaponEquipped)
            {
                mainWeaponSprite.spriteName = PlayerStats.currentCharacter.meleeWeapons[i].weaponId.ToString();
                break;
            }
        }

        for (byte i = 0; i < PlayerStats.currentCharacter.rangedWeapons.Length; ++i)
        {
            if (PlayerStats.currentCharacter.rangedWeapons[i].weaponEquipped)
            {
                secondaryWeaponSprite.spriteName = PlayerStats.currentCharacter.rangedWeapons[i].weaponId.ToString();
                // maxAmmoQuantity must be set before UpdateAmmoText runs, because that method
                // divides by it.
                maxAmmoQuantity = PlayerStats.currentCharacter.rangedWeapons[i].weaponMaxAmmo;
                UpdateAmmoText(PlayerStats.currentCharacter.rangedWeapons[i].weaponCurrentAmmo);
                break;
            }
        }

        // The secondary slot's visibility follows the sprite name left by the loop above. A name
        // of "-1" hides the holder, its arrow and its shortcut.
        if (secondaryWeaponSprite.spriteName == "-1")
        {
            secondaryWeaponHolder.SetActive(false);
            secondaryArrow.SetActive(false);
            secondaryShortcut.SetActive(false);
        }
        else
        {
            secondaryWeaponHolder.SetActive(true);
            secondaryArrow.SetActive(true);
            secondaryShortcut.SetActive(true);
        }

        // A skill id of 0 hides the special slot. Any other id names both the skill icon and its
        // cooldown overlay.
        if (PlayerStats.equippedSkillId == 0)
        {
            specialSkillHolder.SetActive(false);
            specialShortcut.SetActive(false);
        }
        else
        {
            specialSkillHolder.SetActive(true);
            specialShortcut.SetActive(true);
            specialSkillSprite.spriteName = PlayerStats.equippedSkillId.ToString();
            specialSkillCooldown.spriteName = PlayerStats.equippedSkillId.ToString();
        }
    }

    void Start()
    {
        expBarLevelLabel.text = PlayerStats.currentCharacter.characterLevel.ToString();
        // Same ratio that GainExperience uses: current experience divided by the amount needed to
        // level up.
        expBarSprite.fillAmount = PlayerStats.currentCharacter.characterExperience / PlayerStats.expToLevelUp;

        goldLabel.text = PlayerStats.playerGold.ToString();
        keysLabel.text = PlayerStats.playerKeys.ToString();
        potionLabel.text = PlayerStats.playerPotions.ToString();
        // The potion overlay rests full but hidden; RunPotionCooldown shows it and sweeps it down.
        potionCooldownSprite.fillAmount = 1;
        potionCooldownSprite.gameObject.SetActive(false);

        for (byte i = 0; i < hudTweeners.Length; ++i)
        {
            hudTweeners[i].TweenIn();
        }

        // Each subscription here has a matching removal in OnDestroy. Removing with a new delegate
        // works because C# delegates compare equal when they share target and method.
        PlayerStats.onGoldGain += new PlayerStats.OnGoldGain(GainGold);
        PlayerStats.onAmmoGain += new PlayerStats.OnAmmoGain(UpdateAmmoText);
        PlayerStats.onLevelUp += new PlayerStats.OnLevelUp(LevelUp);
        PlayerStats.onXPGain += new PlayerStats.OnXPGain(GainExperience);
        PlayerStats.onKeyPickup += new PlayerStats.OnKeyPickup(PickupKey);
        PlayerStats.onPotionUse += new PlayerStats.OnPotionUse(UsePotion);
        PlayerStats.onPotionRefund += new PlayerStats.OnPotionRefund(RefundPotion);
        PowerUpHandler.Instance.onPowerUpPickup += new PowerUpHandler.OnPowerUpPickup(PickupPowerUp);
        // Icons for power-ups already under the player holder are built after the pickup handler
        // is attached.
        PopulateInitialPowerUpList();

        dungeonFloor.OpenDungeonTitle(GlobalVars.currentDungeonLevel);

        // The face loop reads animationNames, which UpdateHealth fills.
        StartCoroutine(UpdateFrame());
        interactIconFollower.gameCamera = Camera.main;
    }
    
    void OnDestroy()
    {
        // The static events would otherwise keep calling into this destroyed component.
        PlayerStats.onGoldGain -= new PlayerStats.OnGoldGain(GainGold);
        PlayerStats.onAmmoGain -= new PlayerStats.OnAmmoGain(UpdateAmmoText);
        PlayerStats.onLevelUp -= new PlayerStats.OnLevelUp(LevelUp);
        PlayerStats.onXPGain -= new PlayerStats.OnXPGain(GainExperience);
        PlayerStats.onKeyPickup -= new PlayerStats.OnKeyPickup(PickupKey);
        PlayerStats.onPotionUse -= new PlayerStats.OnPotionUse(UsePotion);
        PlayerStats.onPotionRefund -= new PlayerStats.OnPotionRefund(RefundPotion);
        // The guard skips the removal when no PowerUpHandler instance is available during
        // teardown.
        if (PowerUpHandler.Instance != null)
        {
            PowerUpHandler.Instance.onPowerUpPickup -= new PowerUpHandler.OnPowerUpPickup(PickupPowerUp);
        }
        // Cleared so the Instance getter searches the scene again next time.
        instance = null;
    }

    /// <summary>
    /// Shows the value as both current and maximum with no decimals, so 100 becomes "100/100". The
    /// fill amounts are not touched.
    /// </summary>
    public void InitializeHealthBar(float health)
    {
        healthLabel.text = health.ToString("f0") + "/" + health.ToString("f0");
    }

    /// <summary>
    /// The front bar jumps to the new fraction at once. The back bar either drains toward it over
    /// time or, when instant, snaps to it.
    /// </summary>
    public void UpdateHealth(float health, float maxHealth, float healthPercentage, bool instant = false)
    {
        if (healthBarJob != null)
        {
            healthBarJob.StopJob();
        }

        healthBar.fillAmount = healthPercentage;

        if (!instant)
        {
            healthBarJob = Job.Make(UpdateBackHealth());
        }
        else
        {
            healthBarBackground.fillAmount = healthPercentage;
        }

        healthLabel.text = health.ToString("f0") + "/" + maxHealth.ToString("f0");

        // The face set depends on the new fill. At 25/100 the fill is 0.25, which is not above
        // 0.3, so frames "4" and "5" play; at 0.5, frames "1" to "3" play. The early returns leave
        // a running set and its frame index untouched.
        if (healthBar.fillAmount > 0.3F)
        {
            if (currentAnimation == 0)
                return;

            currentAnimation = 0;

            animationNames.Clear();
            for (byte i = 1; i < 4; ++i)
            {
                animationNames.Add(i.ToString());
            }
            
            curAnimIndex = 0;
        }
        else
        {
            if (currentAnimation == 1)
                return;

            currentAnimation = 1;

            animationNames.Clear();
            for (byte i = 4; i < 6; ++i)
            {
                animationNames.Add(i.ToString());
            }

            curAnimIndex = 0;
        }
    }

    /// <summary>
    /// Drains 0.2 of the bar per second, so a drop from 1.0 to 0.6 takes 2 seconds. The last step
    /// can overshoot, so the fill is set to the front value afterwards. When the back bar is not
    /// higher, as after healing, it snaps at once. A time scale of 0 makes deltaTime 0, which
    /// stalls the drain while paused.
    /// </summary>
    IEnumerator UpdateBackHealth()
    {
        if (healthBarBackground.fillAmount > healthBar.fillAmount)
        {
            while (healthBarBackground.fillAmount > healthBar.fillAmount)
            {
                healthBarBackground.fillAmount -= Time.deltaTime * 0.2F;
                yield return null;
            }

            healthBarBackground.fillAmount = healthBar.fillAmount;
        }
        else
        {
            healthBarBackground.fillAmount = healthBar.fillAmount;
        }
        
        yield break;
    }

    public void LevelUp()
    {
        expBarLevelLabel.text = PlayerStats.currentCharacter.characterLevel.ToString();

        // The level label is refreshed before the banner animation starts.
        StartCoroutine(RunLevelUpAnim());
    }

    public void GainExperience()
    {
        expBarSprite.fillAmount = PlayerStats.currentCharacter.characterExperience / PlayerStats.expToLevelUp;
    }

    public void GainGold()
    {
        goldLabel.text = PlayerStats.playerGold.ToString();
    } 

    public void PickupKey()
    {
        keysLabel.text = PlayerStats.playerKeys.ToString();
    }

    /// <summary>
    /// Only asks PlayerStats to use a potion. The label and cooldown change in UsePotion through
    /// the onPotionUse subscription.
    /// </summary>
    public void PotionButton()
    {
        PlayerStats.UsePotion();
    }

    public void UsePotion()
    {
        potionLabel.text = PlayerStats.playerPotions.ToString();
        // Started as a Job rather than a plain coroutine so that RunRefundPotion can stop it.
        potionCooldownJob = Job.Make(RunPotionCooldown());
    }

    IEnumerator RunPotionCooldown()
    {
        potionCooldownSprite.fillAmount = 1;
        potionCooldownSprite.gameObject.SetActive(true);
        while (potionCooldownSprite.fillAmount > 0)
        {
            // The fill falls by 1 / potionCooldown per second and reaches 0 after potionCooldown
            // seconds. With a 10-second cooldown it falls 0.1 per second.
            potionCooldownSprite.fillAmount -= Time.deltaTime / PlayerStats.potionCooldown;
            yield return null;
        }

        potionCooldownSprite.fillAmount = 0;
        potionCooldownSprite.gameObject.SetActive(false);
    }

    public void RefundPotion()
    {
        StartCoroutine(RunRefundPotion());
    }

    /// <summary>
    /// Waits one frame, then stops any running sweep, returns the overlay to the hidden full state
    /// it has after Start, and rereads the potion count.
    /// </summary>
    IEnumerator RunRefundPotion()
    {
        yield return null;

        if (potionCooldownJob != null)
        {
            potionCooldownJob.StopJob();
        }

        potionCooldownSprite.fillAmount = 1;
        potionCooldownSprite.gameObject.SetActive(false);
        potionLabel.text = PlayerStats.playerPotions.ToString();
    }

    public void PauseButton()
    {
        // When pausing, the fade goes to alpha 0.5 over 0.2 seconds and the time scale drops to 0.
        // Unpausing reverses all three.
        isPaused = !isPaused;
        if (isPaused)
        {
            pauseTweener.TweenIn();
            TweenAlpha.Begin(pauseBlackFade.gameObject, 0.2F, 0.5F);
            Time.timeScale = 0;
        }
        else
        {
            pauseTweener.TweenOut();
            TweenAlpha.Begin(pauseBlackFade.gameObject, 0.2F, 0F);
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// The depth swap runs only when the order is wrong, so calling this twice for the same side
    /// does not stack the 3-step offsets. The holders then move to swapped slots; when instant, the
    /// tweens have zero duration.
    /// </summary>
    public void SwitchWeapon(bool toPrimary, bool instant = false)
    {
        if (toPrimary)
        {
            CursorHandler.Instance.defaultCursorIndex = (int)CursorHandler.Cursors.Sword;
            if (mainWeaponSprite.depth < secondaryWeaponSprite.depth)
            {
                mainWeaponSprite.depth += 3;
                mainWeaponCooldown.depth += 3;
                secondaryWeaponSprite.depth -= 3;
                secondaryWeaponCooldown.depth -= 3;
                secondaryWeaponAmmo.depth -= 3;
            }
            
            if (!instant)
            {
                TweenPosition.Begin(mainWeaponHolder, 0.2F, weaponPositions[0]);
                TweenPosition.Begin(secondaryWeaponHolder, 0.2F, weaponPositions[1]);
                TweenScale.Begin(mainWeaponHolder, 0.2F, weaponScales[0]);
                TweenScale.Begin(secondaryWeaponHolder, 0.2F, weaponScales[1]);
            }
            else
            {
                TweenPosition.Begin(mainWeaponHolder, 0F, weaponPositions[0]);
                TweenPosition.Begin(secondaryWeaponHolder, 0F, weaponPositions[1]);
                TweenScale.Begin(mainWeaponHolder, 0F, weaponScales[0]);
                TweenScale.Begin(secondaryWeaponHolder, 0F, weaponScales[1]);
            }
        }
        else
        {
            CursorHandler.Instance.defaultCursorIndex = (int)CursorHandler.Cursors.Crosshair;
            if (mainWeaponSprite.depth > secondaryWeaponSprite.depth)
            {
                mainWeaponSprite.depth -= 3;
                mainWeaponCooldown.depth -= 3;
                secondaryWeaponSprite.depth += 3;
                secondaryWeaponCooldown.depth += 3;
                secondaryWeaponAmmo.depth += 3;
            }

            if (!instant)
            {
                TweenPosition.Begin(mainWeaponHolder, 0.2F, weaponPositions[1]);
                TweenPosition.Begin(secondaryWeaponHolder, 0.2F, weaponPositions[0]);
                TweenScale.Begin(mainWeaponHolder, 0.2F, weaponScales[1]);
                TweenScale.Begin(secondaryWeaponHolder, 0.2F, weaponScales[0]);
            }
            else
            {
                TweenPosition.Begin(mainWeaponHolder, 0F, weaponPositions[1]);
                TweenPosition.Begin(secondaryWeaponHolder, 0F, weaponPositions[0]);
                TweenScale.Begin(mainWeaponHolder, 0F, weaponScales[1]);
                TweenScale.Begin(secondaryWeaponHolder, 0F, weaponScales[0]);
            }
        }
    }

    /// <summary>
    /// Index 0 is the main weapon and 1 the secondary; any other value goes to the special skill.
    /// </summary>
    public void StartCooldown(int index, float time)
    {
        if (index == 0)
        {
            StartCoroutine(RunSkillCooldown(mainWeaponCooldown, time));
        }
        else if (index == 1)
        {
            StartCoroutine(RunSkillCooldown(secondaryWeaponCooldown, time));
        }
        else
        {
            StartCoroutine(RunSkillCooldown(specialSkillCooldown, time));
        }
    }

    /// <summary>
    /// The fill drains by 1 / time per second, so a time of 2 empties it in 2 seconds. Nothing is
    /// subtracted while the time scale is 0. The final assignment clears any negative overshoot
    /// from the last step.
    /// </summary>
    IEnumerator RunSkillCooldown(UISprite targetSprite, float time)
    {
        targetSprite.fillAmount = 1;
        while (targetSprite.fillAmount > 0)
        {
            if (Time.timeScale > 0)
            {
                targetSprite.fillAmount -= Time.deltaTime / time;
            }
            yield return null;
        }

        targetSprite.fillAmount = 0;
    }

    /// <summary>
    /// An ammo count of 0 greys out the weapon. Below 10% of max, the label blends from the
    /// out-of-ammo colour to white with t = q / max * 10; with max 50 and q 3, t is 0.6. Above 90%,
    /// it blends from white to the full colour with t = q / max * 10 - 9; q 48 gives 0.6 and q 50
    /// gives the full colour. Between those bands the label colour is left as it was.
    /// </summary>
    public void UpdateAmmoText(int newQuantity)
    {
        if (newQuantity == 0)
        {
            secondaryWeaponSprite.color = Color.gray;
            secondaryWeaponAmmo.color = outOfAmmoColor;
        }
        else
        {
            if (secondaryWeaponSprite.color != Color.white)
            {
                secondaryWeaponSprite.color = Color.white;
            }

            if (newQuantity < maxAmmoQuantity * 0.1F)
            {
                secondaryWeaponAmmo.color = Color.Lerp(outOfAmmoColor, Color.white, (float)newQuantity / maxAmmoQuantity * 10F);
            }
            else if (newQuantity > maxAmmoQuantity * 0.9F)
            {
                secondaryWeaponAmmo.color = Color.Lerp(Color.white, fullOfAmmoColor, (float)newQuantity / maxAmmoQuantity * 10F - 9F);
            }
        }
        secondaryWeaponAmmo.text = newQuantity.ToString();
    }

    /// <summary>
    /// Makes one icon per PowerUpBase found under the player holder. Each icon is placed at slot i
    /// with its stack count visible, and both parallel lists get the same index.
    /// </summary>
    void PopulateInitialPowerUpList()
    {
        PowerUpBase[] tempPowerUps = DungeonGenerator.Instance.PlayerHolder.GetComponentsInChildren<PowerUpBase>();
        for (byte i = 0; i < tempPowerUps.Length; ++i)
        {
            GameObject tempPowerUp = (GameObject)Instantiate(powerUpIconPrefab);
            tempPowerUp.transform.parent = powerUpInfoHolder;
            tempPowerUp.transform.localPosition = new Vector3(i * powerUpIconOffset, 0, 0);
            tempPowerUp.transform.localScale = Vector3.one;

            powerUpInfos.Add(tempPowerUp.GetComponent<PowerUpInfo>());
            powerUpInfos[powerUpInfos.Count - 1].powerUpSprite.spriteName = tempPowerUps[i].PowerUpIndex.ToString();
            powerUpInfos[powerUpInfos.Count - 1].powerUpStacks.transform.localScale = Vector3.one;
            powerUpInfos[powerUpInfos.Count - 1].powerUpStacks.text = "x" + tempPowerUps[i].Stacks.ToString();
            powerUpInfos[powerUpInfos.Count - 1].PowerUpIndex = tempPowerUps[i].PowerUpIndex;

            powerUps.Add(tempPowerUps[i]);
        }
    }

    void PickupPowerUp(PowerUpBase powerUpBase)
    {
        // An existing icon is found by PowerUpIndex. Its stack label shrinks away while the popup
        // runs for that slot, and AdjustPowerUp grows it back when the popup signals it is ready.
        for (byte i = 0; i < powerUpInfos.Count; ++i)
        {
            if (powerUpInfos[i].PowerUpIndex == powerUpBase.PowerUpIndex)
            {
                TweenScale.Begin(powerUpInfos[i].powerUpStacks.gameObject, 0.2F, Vector3.zero);
                StartCoroutine(powerUpPopup.OpenPopup(LanguageDictionary.powerUpStrings[powerUpBase.PowerUpIndex], FixPowerUpDescription(powerUpBase), powerUpBase.PowerUpIndex, i));
                powerUpPopup.onPowerUpReady += new PowerUpPopupHandler.OnPowerUpReady(AdjustPowerUp);
                return;
            }
        }

        // A new icon is parked at a huge x offset with its stacks hidden, keeping it out of view
        // until AdjustPowerUp moves it into its slot.
        int newIndex = -1;
        GameObject tempPowerUp = (GameObject)Instantiate(powerUpIconPrefab);
        tempPowerUp.transform.parent = powerUpInfoHolder;
        tempPowerUp.transform.localPosition = new Vector3(1000000000F, 0, 0);
        tempPowerUp.transform.localScale = Vector3.one;

        powerUpInfos.Add(tempPowerUp.GetComponent<PowerUpInfo>());
        powerUpInfos[powerUpInfos.Count - 1].powerUpSprite.spriteName = powerUpBase.PowerUpIndex.ToString();
        powerUpInfos[powerUpInfos.Count - 1].powerUpStacks.transform.localScale = Vector3.zero;
        powerUpInfos[powerUpInfos.Count - 1].PowerUpIndex = powerUpBase.PowerUpIndex;

        powerUps.Add(powerUpBase);
        newIndex = powerUpInfos.Count - 1;

        StartCoroutine(powerUpPopup.OpenPopup(LanguageDictionary.powerUpStrings[powerUpBase.PowerUpIndex], FixPowerUpDescription(powerUpBase), powerUpBase.PowerUpIndex, newIndex));
        powerUpPopup.onPowerUpReady += new PowerUpPopupHandler.OnPowerUpReady(AdjustPowerUp);
    }

    /// <summary>
    /// index is the slot given to OpenPopup. The icon is moved into slot position when it is
    /// elsewhere, such as a newly parked icon, and its stack text is reread from the matching
    /// power-up.
    /// </summary>
    void AdjustPowerUp(int index)
    {
        if (powerUpInfos[index].gameObject.transform.localPosition.x != index * powerUpIconOffset)
        {
            powerUpInfos[index].gameObject.transform.localPosition = new Vector3(index * powerUpIconOffset, 0, 0);
        }
        
        powerUpInfos[index].powerUpStacks.text = "x" + powerUps[index].Stacks.ToString();
        TweenScale.Begin(powerUpInfos[index].powerUpStacks.gameObject, 0.2F, Vector3.one);

        // The handler detaches after each call and re-attaches only while the popup reports its
        // queue in use, so later queued items still reach this method.
        powerUpPopup.onPowerUpReady -= new PowerUpPopupHandler.OnPowerUpReady(AdjustPowerUp);
        if (powerUpPopup.IsQueueInUse)
        {
            powerUpPopup.onPowerUpReady += new PowerUpPopupHandler.OnPowerUpReady(AdjustPowerUp);
        }
    }

    /// <summary>
    /// The template is picked by how many stats there are, under the key PowerUpIndex + 1000; index
    /// 5 uses 1005. With two stats, the key (PowerUpIndex + 1000) * 10 (50010 for index 5) is used
    /// when it exists and the first stat equals 1. Each stat is formatted with one decimal, so 2.5
    /// becomes "2.5". Zero stats, or more than four, give null.
    /// </summary>
    string FixPowerUpDescription(PowerUpBase powerUpBase)
    {
        switch (powerUpBase.PowerUpCurrentStats.Length)
        {
            case 1:
                return string.Format(LanguageDictionary.powerUpStrings[powerUpBase.PowerUpIndex + 1000], powerUpBase.PowerUpCurrentStats[0].ToString("f1"));
            case 2:
                if (LanguageDictionary.powerUpStrings.ContainsKey((powerUpBase.PowerUpIndex + 1000) * 10))
                {
                    if (powerUpBase.PowerUpCurrentStats[0] == 1)
                    {
                        return string.Format(LanguageDictionary.powerUpStrings[(powerUpBase.PowerUpIndex + 1000) * 10], powerUpBase.PowerUpCurrentStats[0].ToString("f1"), powerUpBase.PowerUpCurrentStats[1].ToString("f1"));
                    }
                    else
                    {
                        return string.Format(LanguageDictionary.powerUpStrings[powerUpBase.PowerUpIndex + 1000], powerUpBase.PowerUpCurrentStats[0].ToString("f1"), powerUpBase.PowerUpCurrentStats[1].ToString("f1"));
                    }
                }
                else
                {
                    return string.Format(LanguageDictionary.powerUpStrings[powerUpBase.PowerUpIndex + 1000], powerUpBase.PowerUpCurrentStats[0].ToString("f1"), powerUpBase.PowerUpCurrentStats[1].ToString("f1"));
                }
            case 3:
                return string.Format(LanguageDictionary.powerUpStrings[powerUpBase.PowerUpIndex + 1000], powerUpBase.PowerUpCurrentStats[0].ToString("f1"), powerUpBase.PowerUpCurrentStats[1].ToString("f1"), powerUpBase.PowerUpCurrentStats[2].ToString("f1"));
            case 4:
                return string.Format(LanguageDictionary.powerUpStrings[powerUpBase.PowerUpIndex + 1000], powerUpBase.PowerUpCurrentStats[0].ToString("f1"), powerUpBase.PowerUpCurrentStats[1].ToString("f1"), powerUpBase.PowerUpCurrentStats[2].ToString("f1"), powerUpBase.PowerUpCurrentStats[3].ToString("f1"));
            default:
                return null;
        }
    }

    /// <summary>
    /// index is a PowerUpIndex, not a slot. The loop finds the slot, and the description comes from
    /// the power-up at that same slot.
    /// </summary>
    public void MouseOverPowerUp(int index)
    {
        for (byte i = 0; i < powerUpInfos.Count; ++i)
        {
            if (powerUpInfos[i].PowerUpIndex == index)
            {
                powerUpPopup.OpenMouseOver(LanguageDictionary.powerUpStrings[index], FixPowerUpDescription(powerUps[i]), index);
                break;
            }
        }
    }

    public void MouseOutPowerUp()
    {
        powerUpPopup.CloseMouseOver();
    }

    /// <summary>
    /// Shows the next face frame every 0.2 seconds while the component is enabled, wrapping to the
    /// first frame. WaitForSeconds uses scaled time, so the loop halts while paused.
    /// </summary>
    IEnumerator UpdateFrame()
    {
        while (enabled)
        {
            charFace.spriteName = animationNames[curAnimIndex];
            ++curAnimIndex;

            if (curAnimIndex >= animationNames.Count)
            {
                curAnimIndex = 0;
            }
            yield return new WaitForSeconds(0.2F);
        }
    }

    void MapButton()
    {
        CameraHandler.Instance.StartViewMap();
    }

    public void StartGameOverScreen()
    {
        StartCoroutine(RunGameOverScreen());
    }

    /// <summary>
    /// Hides the HUD, waits 1 second, then shows the game-over panel. A coin flip picks one of two
    /// message keys from one range (0 or 1) or the other (100 or 101), each with its own portrait.
    /// Random.Range with int bounds excludes the upper bound.
    /// </summary>
    IEnumerator RunGameOverScreen()
    {
        HideGameInterface();
        yield return new WaitForSeconds(1F);
        gameOverTweener.TweenIn();
        gameOverChat.transform.localScale = Vector3.zero;

        if (Random.Range(0, 100) < 50)
        {
            gameOverLabel.text = LanguageDictionary.gameOverStrings[Random.Range(0, 2)];
            gameOverSprite.spriteName = "Jake-Sad";
        }
        else
        {
            gameOverLabel.text = LanguageDictionary.gameOverStrings[Random.Range(100, 102)];
            gameOverSprite.spriteName = "Jake-Regular";
        }

        // The portrait bobs 10 units down and back for as long as the panel is shown.
        TweenPosition portraitTween = TweenPosition.Begin(gameOverSprite.transform.parent.gameObject, 2.5F, gameOverSprite.transform.parent.localPosition + new Vector3(0, -10, 0));
        portraitTween.style = UITweener.Style.PingPong;
        portraitTween.method = UITweener.Method.EaseInOut;

        // The chat bubble pops in one second later with a single wobble. After that scale-up
        // finishes, it pulses to 1.03 scale.
        yield return new WaitForSeconds(1F);
        TweenScale.Begin(gameOverChat, 0.4F, Vector3.one);
        TweenRotation.Begin(gameOverChat, 0.2F, Quaternion.Euler(Vector3.zero)).style = UITweener.Style.PingPongOnce;
        yield return new WaitForSeconds(0.4F);
        TweenScale tempScale = TweenScale.Begin(gameOverChat, 1.5F, new Vector3(1.03F, 1.03F, 1.03F));
        tempScale.style = UITweener.Style.PingPong;
        tempScale.method = UITweener.Method.EaseInOut;

        yield break;
    }

    public void FinishGameOver()
    {
        // The restart is requested before the death listeners are told.
        MatchHandler.Instance.RestartGame();
        if (onFinishDeath != null)
        {
            onFinishDeath();
        }
    }
    
    /// <summary>
    /// The banner shows for 1.5 seconds, then plays its hide animation. The holder is switched off
    /// 1 second later, so the hide animation and shrink tween can finish first.
    /// </summary>
    IEnumerator RunLevelUpAnim()
    {
        MasterAudio.PlaySoundAndForget("Level-Up");
        levelUpHolder.SetActive(true);
        levelUpAnimator.SetTrigger("Show");
        TweenScale.Begin(levelUpLabel, 0.3F, Vector3.one).method = UITweener.Method.EaseInOut;
        yield return new WaitForSeconds(1.5F);
        levelUpAnimator.SetTrigger("Hide");
        TweenScale.Begin(levelUpLabel, 0.3F, Vector3.zero).method = UITweener.Method.EaseInOut;
        yield return new WaitForSeconds(1F);
        levelUpHolder.SetActive(false);
        yield break;
    }

    public void DisplayMessage(string message)
    {
        // Adds the text to the HUDText feed in the message colour set in the inspector.
        genericMessage.Add(message, messageColor, 0, false);
    }

    public void HideGameInterface()
    {
        for (byte i = 0; i < hudTweeners.Length; ++i)
        {
            hudTweeners[i].TweenOut();
        }
    }
    
    public void ShowGameInterface()
    {
        for (byte i = 0; i < hudTweeners.Length; ++i)
        {
            hudTweeners[i].TweenIn();
        }
    }
}
