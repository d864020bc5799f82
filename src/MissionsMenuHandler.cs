using UnityEngine;

/// <summary>
/// Handles the labels for the mission menu & stats menu.
/// </summary>
public class MissionsMenuHandler : MonoBehaviour {
	/// <summary>
	/// The tweener for the missions menu.
	/// </summary>
	public GenericHudTweener missionsHolder;
	/// <summary>
	/// The tweener for the stats menu.
	/// </summary>
	public GenericHudTweener statsHolder;
	/// <summary>
	/// The tweener for the stats scroll bar menu.
	/// </summary>
	public GenericHudTweener statsScrollHolder;

	/// <summary>
	/// The stats list transform.
	/// </summary>
	public Transform statsList;
	/// <summary>
	/// The stats list scroll.
	/// </summary>
	public Transform statsScroll;

	/// <summary>
	/// The stats list max transform.
	/// </summary>
	public Transform statsListMaxTransform;
	/// <summary>
	/// The stats scroll max transform.
	/// </summary>
	public Transform statsScrollMaxTransform;
	
	private Vector3 statsListMaxPos;
	private Vector3 statsListTargetPos;
	private Vector3 statsScrollMaxPos;
	private Vector3 statsScrollTargetPos;

	// Buttons Labels
	/// <summary>
	/// The label for the missions button.
	/// </summary>
	public UILabel missionsButtonLabel;
	/// <summary>
	/// The label for the stats button.
	/// </summary>
	public UILabel statsButtonLabel;
	/// <summary>
	/// The stats categories labels.
	/// </summary>
	public UILabel[] statsCategoriesLabels;
	/// <summary>
	/// The stats labels.
	/// </summary>
	public UILabel[] statsLabels;
	private string[] statsValues;

	/// <summary>
	/// Called when a menu change is triggered.
	/// </summary>
	public event OnMenuChange onMenuChange;
	public delegate void OnMenuChange();

	// Scroll Bar
	private bool draggingScroll;
	/// <summary>
	/// If set to <c>true</c> has scroll bar.
	/// </summary>
	public bool hasScrollBar;

	void Start () {
		// filling the button label contents
		missionsButtonLabel.text = LanguageDictionary.missionStrings[5];
		statsButtonLabel.text = LanguageDictionary.missionStrings[6];
		// The max positions are read once here; moving these transforms later will not change the
		// list's drag limits.
		statsScrollMaxPos = statsScrollMaxTransform.localPosition;
		statsListMaxPos = statsListMaxTransform.localPosition;
		LoadStats();
		MissionsButton();
	}

	/// <summary>
	/// Loads the stat labels, filling up the cache where the stats values are stored and filling up the correct language.
	/// </summary>
	private void LoadStats(){
		statsValues = new string[statsLabels.Length];

		// Completion
		string timePlayed = "";
		// Splits rounded total seconds, e.g. 3725 gives 1h02m05s; hours are omitted when zero and
		// minutes wrap at 60.
		int timeSeconds = Mathf.RoundToInt(GlobalStats.totalTimePlayed) % 60;
		int timeMinutes = Mathf.RoundToInt(GlobalStats.totalTimePlayed) / 60;
		timeMinutes = timeMinutes % 60;
		int timeHours = Mathf.RoundToInt(GlobalStats.totalTimePlayed) / 3600;
		if(timeHours != 0){
			timePlayed += timeHours.ToString() + "h";
		}
		timePlayed += timeMinutes.ToString("d2") + "m" + timeSeconds.ToString("d2") + "s";
		statsValues[0] = timePlayed;
		statsValues[1] = GlobalStats.timesLeveledUp.ToString();
		statsValues[2] = GlobalStats.timesDied.ToString();
		statsValues[3] = Mathf.RoundToInt(GlobalStats.totalDamageTaken).ToString();

		// Collectables
		statsValues[4] = GlobalStats.goldCollected.ToString();
		statsValues[5] = GlobalStats.keysCollected.ToString();
		statsValues[6] = GlobalStats.maxKeysReached.ToString();
		statsValues[7] = GlobalStats.chestsOpened.ToString();
		statsValues[8] = GlobalStats.maxChestsOpened.ToString();

		// Abilities & Extra
		statsValues[9] = GlobalStats.potionsUsed.ToString();
		statsValues[10] = GlobalStats.dodgesUsed.ToString();
		statsValues[11] = GlobalStats.attacksDodged.ToString();
		statsValues[12] = GlobalStats.attacksEvaded.ToString();

		// Swords
		statsValues[13] = GlobalStats.sword1Used.ToString();
		statsValues[14] = GlobalStats.sword2Used.ToString();
		statsValues[15] = GlobalStats.sword3Used.ToString();
		statsValues[16] = GlobalStats.sword4Used.ToString();
		statsValues[17] = GlobalStats.sword5Used.ToString();

		// Ranged
		statsValues[18] = GlobalStats.ranged0Used.ToString();
		statsValues[19] = GlobalStats.ranged1Used.ToString();
		statsValues[20] = GlobalStats.ranged2Used.ToString();
		statsValues[21] = GlobalStats.ranged3Used.ToString();
		statsValues[22] = GlobalStats.ranged4Used.ToString();
		statsValues[23] = GlobalStats.ranged5Used.ToString();

		// Skills
		statsValues[24] = GlobalStats.skill0Used.ToString();
		statsValues[25] = GlobalStats.skill1Used.ToString();
		statsValues[26] = GlobalStats.skill2Used.ToString();
		statsValues[27] = GlobalStats.skill3Used.ToString();
		statsValues[28] = GlobalStats.skill4Used.ToString();
		statsValues[29] = GlobalStats.skill5Used.ToString();
		statsValues[30] = GlobalStats.skill6Used.ToString();

		// Power Ups
		statsValues[31] = GlobalStats.powerUpsCollected.ToString();
		statsValues[32] = GlobalStats.maxPowerUpsReached.ToString();

		statsValues[33] = GlobalStats.powerUpBerserkCollected.ToString();
		statsValues[34] = GlobalStats.powerUpBrutalityCollected.ToString();
		statsValues[35] = GlobalStats.powerUpDexteryCollected.ToString();
		statsValues[36] = GlobalStats.powerUpFireOrbCollected.ToString();
		statsValues[37] = GlobalStats.powerUpFuryCollected.ToString();
		statsValues[38] = GlobalStats.powerUpIntelligenceCollected.ToString();
		statsValues[39] = GlobalStats.powerUpLightningStrikeCollected.ToString();
		statsValues[40] = GlobalStats.powerUpReflectCollected.ToString();
		statsValues[41] = GlobalStats.powerUpRuthlessnessCollected.ToString();
		statsValues[42] = GlobalStats.powerUpSprintCollected.ToString();
		statsValues[43] = GlobalStats.powerUpTankCollected.ToString();
		statsValues[44] = GlobalStats.powerUpVampirismCollected.ToString();
		statsValues[45] = GlobalStats.powerUpVigorCollected.ToString();


		// Kills
		statsValues[46] = GlobalStats.enemiesKilled.ToString();
		// Elite and miniboss totals sum every enemy type's counter; the per-type rows below add
		// regular, elite and miniboss kills.
		statsValues[47] = (GlobalStats.eliteKnightsKilled + GlobalStats.eliteMeleeGladiatorsKilled + GlobalStats.eliteMutantGladiatorsKilled + GlobalStats.eliteNecromancersKilled + GlobalStats.eliteRangedGladiatorsKilled + GlobalStats.eliteSkeletonsKilled + GlobalStats.eliteThievesKilled + GlobalStats.eliteToughSkeletonsKilled).ToString();
		statsValues[48] = (GlobalStats.minibossKnightsKilled + GlobalStats.minibossMeleeGladiatorsKilled + GlobalStats.minibossMutantGladiatorsKilled + GlobalStats.minibossNecromancersKilled + GlobalStats.minibossRangedGladiatorsKilled + GlobalStats.minibossSkeletonsKilled + GlobalStats.minibossThievesKilled + GlobalStats.minibossToughSkeletonsKilled).ToString();
		statsValues[49] = (GlobalStats.skeletonsKilled + GlobalStats.eliteSkeletonsKilled + GlobalStats.minibossSkeletonsKilled).ToString();
		statsValues[50] = (GlobalStats.thievesKilled + GlobalStats.eliteThievesKilled + GlobalStats.minibossThievesKilled).ToString();
		statsValues[51] = (GlobalStats.knightsKilled + GlobalStats.eliteKnightsKilled + GlobalStats.minibossKnightsKilled).ToString();
		statsValues[52] = (GlobalStats.meleeGladiatorsKilled + GlobalStats.eliteMeleeGladiatorsKilled + GlobalStats.minibossMeleeGladiatorsKilled).ToString();
		statsValues[53] = (GlobalStats.rangedGladiatorsKilled + GlobalStats.eliteRangedGladiatorsKilled + GlobalStats.minibossRangedGladiatorsKilled).ToString();
		statsValues[54] = (GlobalStats.mutantGladiatorsKilled + GlobalStats.eliteMutantGladiatorsKilled + GlobalStats.minibossMutantGladiatorsKilled).ToString();
		statsValues[55] = (GlobalStats.necromancersKilled + GlobalStats.eliteNecromancersKilled + GlobalStats.minibossNecromancersKilled).ToString();
		statsValues[56] = (GlobalStats.toughSkeletonsKilled + GlobalStats.eliteToughSkeletonsKilled + GlobalStats.minibossToughSkeletonsKilled).ToString();
		statsValues[57] = GlobalStats.bossesKilled.ToString();
		int bossKills = 0;
		// Reads keys 1 to Count, so these collections must be keyed from 1 with no gaps or the
		// lookup fails.
		for(int i = 0; i < GlobalStats.gummyKilled.Count; i++){
			bossKills += GlobalStats.gummyKilled[i + 1];
		}
		statsValues[58] = bossKills.ToString();
		bossKills = 0;
		for(int i = 0; i < GlobalStats.iceKingKilled.Count; i++){
			bossKills += GlobalStats.iceKingKilled[i + 1];
		}
		statsValues[59] = bossKills.ToString();
		bossKills = 0;
		for(int i = 0; i < GlobalStats.keeOthKilled.Count; i++){
			bossKills += GlobalStats.keeOthKilled[i + 1];
		}
		statsValues[60] = bossKills.ToString();
		statsValues[61] = GlobalStats.enemiesKilledHole.ToString();

		// Floors
		statsValues[62] = (GlobalStats.floorsBeatenRegular + GlobalStats.floorsBeatenCleared + GlobalStats.floorsBeatenPeaceful).ToString();
		statsValues[63] = GlobalStats.floorsBeatenCleared.ToString();
		statsValues[64] = GlobalStats.floorsBeatenPeaceful.ToString();

		statsValues[65] = GlobalStats.dungeonFloorBeaten.ToString();
		statsValues[66] = GlobalStats.junkyardFloorBeaten.ToString();
		statsValues[67] = GlobalStats.lavaFloorBeaten.ToString();
		statsValues[68] = GlobalStats.maxFloorsBeatenInARow.ToString();

		// Category labels use string keys from 100 and stat labels from 200, each offset by its
		// array position, so labels and statsValues must line up by index.
		for(int i = 0; i < statsCategoriesLabels.Length; i++){
			statsCategoriesLabels[i].text = LanguageDictionary.missionStrings[i + 100];
		}
		for(int i = 0; i < statsLabels.Length; i++){
			// statsValues is sized to statsLabels but filled up to index 68, so there must be at
			// least 69 labels.
			statsLabels[i].text = string.Format(LanguageDictionary.missionStrings[i + 200], statsValues[i]);
		}
	}

	/// <summary>
	/// Shows the mission screen for Town 1 and hides the stats screen.
	/// </summary>
	void MissionsButton(){
		if(onMenuChange != null){
			onMenuChange();
		}
		missionsHolder.TweenIn();
		statsHolder.TweenOut();
		statsScrollHolder.TweenOut();
	}
	/// <summary>
	/// Shows the stats screen and hides the missions screen.
	/// </summary>
	void StatsButton(){
		if(onMenuChange != null){
			onMenuChange();
		}
		missionsHolder.TweenOut();
		statsHolder.TweenIn();
		statsScrollHolder.TweenIn();
	}

	/// <summary>
	/// Starts the dragging of the stats list.
	/// </summary>
	public void StartDragList(){
		// Subscribes to the shared input events; StopDragList removes both handlers on drop, so
		// each drag adds them once.
		draggingScroll = false;
		InputHandlerGeneric.Instance.onDragRelative += DragList;
		InputHandlerGeneric.Instance.onDrop += StopDragList;
	}

	/// <summary>
	/// Starts the dragging of the stats list when using a scroll bar.
	/// </summary>
	public void StartDragScroll() {
		draggingScroll = true;
		InputHandlerGeneric.Instance.onDragRelative += DragList;
		InputHandlerGeneric.Instance.onDrop += StopDragList;
	}

	/// <summary>
	/// Stops the dragging of the stats list.
	/// </summary>
	private void StopDragList() {
		// The input handler may already be gone when the drop fires during teardown.
		if((InputHandlerGeneric.Instance) != null) {
			InputHandlerGeneric.Instance.onDragRelative -= DragList;
			InputHandlerGeneric.Instance.onDrop -= StopDragList;
		}
	}

	/// <summary>
	/// Drags the list and moving the stats list's position based on the mouse drag relative value.
	/// </summary>
	/// <param name="dragDelta">Drag delta.</param>
	private void DragList(Vector3 dragDelta) {
		if(draggingScroll){
			// Dragging the scroll bar moves the list in the opposite direction and faster, so
			// small bar moves cover the long list.
			dragDelta *= -4.5f;
		}
		dragDelta *= 1.4f;
		statsListTargetPos.y += dragDelta.y;
		// Target is clamped to 0 through the max position; the list then eases toward it in
		// Update.
		if(statsListTargetPos.y < 0f){
			statsListTargetPos.y = 0f;
		}
		if(statsListTargetPos.y > statsListMaxPos.y){
			statsListTargetPos.y = statsListMaxPos.y;
		}
		if(hasScrollBar){
			// The bar follows the list proportionally, e.g. halfway down the list puts the bar
			// halfway along its track; a max of 0 would divide by zero.
			statsScrollTargetPos = Vector3.Lerp (Vector3.zero, statsScrollMaxTransform.localPosition, statsListTargetPos.y / statsListMaxPos.y);
		}
	}

	/// <summary>
	/// Moves the stats list and scroll bar to the correct position.
	/// </summary>
	void Update () {
		if(hasScrollBar){
			// Eases 10% of the remaining distance per frame, so the speed depends on frame rate.
			statsScroll.localPosition = Vector3.Lerp (statsScroll.localPosition, statsScrollTargetPos, 0.1f);
		}
		statsList.localPosition = Vector3.Lerp (statsList.localPosition, statsListTargetPos, 0.1f);
	}
}
