/*
 * Polls the keyboard each frame, turning the direction keys into a normalized movement vector on
 * diagonal axes and raising start/end events for held action keys. Ground clicks relayed from
 * InputHandlerGeneric also start attacks and special attacks, carrying the clicked point where
 * keyboard starts send Vector3.zero. Bindings get defaults in Awake and can be rebound through the
 * key properties. Listeners subscribe to the public events, and other code reads Horizontal,
 * Vertical and MoveDirection after Update has run.
 */
using UnityEngine;

public class KeyboardInputManager : MonoBehaviour {

	#region delegates
	
	public delegate void OnAttackEnd(Vector3 targetPoint);

	public delegate void OnAttackStart(Vector3 targetPoint);

	public delegate void OnDashEnd();

	public delegate void OnDashStart();

	public delegate void OnDefendEnd();

	public delegate void OnDefendStart();

	public delegate void OnEndViewMap();

	public delegate void OnInteract();

	public delegate void OnSpecialAttackEnd();

	public delegate void OnSpecialAttackStart(Vector3 targetPoint);

	public delegate void OnStartViewMap();

	public delegate void OnSwitchWeapon();

	#endregion

	/// <summary>
	/// Primary movement keys, each paired with an alternate below; either key of a pair counts as
	/// pressed.
	/// </summary>
	private KeyCode keyUp;
	private KeyCode keyDown;
	private KeyCode keyRight;
	private KeyCode keyLeft;

	private KeyCode altkeyUp;
	private KeyCode altkeyDown;
	private KeyCode altkeyRight;
	private KeyCode altkeyLeft;

	private KeyCode keyInteract;

	/// <summary>
	/// Recomputed from scratch every Update and exposed read-only through Horizontal, Vertical and
	/// MoveDirection.
	/// </summary>
	private float horizontalValue;
	private float verticalValue;
	private Vector3 moveDirection;

	// Events:
	public event OnInteract onInteract;
	public event OnDashStart onDashStart;
	public event OnDashEnd onDashEnd;
	public event OnDefendStart onDefendStart;
	public event OnDefendEnd onDefendEnd;
	public event OnAttackStart onAttackStart;
	public event OnAttackEnd onAttackEnd;
	public event OnSpecialAttackStart onSpecialAttackStart;
	public event OnSpecialAttackEnd onSpecialAttackEnd;
	public event OnSwitchWeapon onSwitchWeapon;
	public event OnStartViewMap onStartViewMap;
	public event OnEndViewMap onEndViewMap;

	/// <summary>
	/// Write-only rebinding of the primary movement and interact keys; the arrow-key alternates
	/// have no setter and keep the values SetDefaults gives them.
	/// </summary>
	public KeyCode SetKeyUp
	{
		set{ keyUp = value; }
	}

	public KeyCode SetKeyDown
	{
		set{ keyDown = value; }
	}

	public KeyCode SetKeyRight
	{
		set{ keyRight = value; }
	}

	public KeyCode SetKeyLeft
	{
		set{ keyLeft = value; }
	}

	public KeyCode SetKeyInteract
	{
		set{keyInteract = value;}
	}

	public float Horizontal {
		get {
			return horizontalValue;
		}
	}

	public float Vertical {
		get {
			return verticalValue;
		}
	}

	public Vector3 MoveDirection {
		get {
			return moveDirection;
		}
	}

	private KeyCode keyDash;
	private KeyCode keyDefend;
	private KeyCode keyAttack;
	private KeyCode keySpecialAttack;
	private KeyCode keyPotion;
	private KeyCode keySwitchWeapon;
	private KeyCode keyViewMap;
	private KeyCode keyLockTarget;

	public KeyCode DashKey {
		get {
			return keyDash;
		}
		set {
			keyDash = value;
		}
	}

	public KeyCode DefendKey {
		get {
			return keyDefend;
		}
		set {
			keyDefend = value;
		}
	}

	public KeyCode AttackKey {
		get {
			return keyAttack;
		}
		set {
			keyAttack = value;
		}
	}

	public KeyCode SpecialAttackKey {
		get {
			return keySpecialAttack;
		}
		set {
			keySpecialAttack = value;
		}
	}

	public KeyCode PotionKey {
		get {
			return keyPotion;
		}
		set {
			keyPotion = value;
		}
	}

	public KeyCode SwitchWeaponKey {
		get {
			return keySwitchWeapon;
		}
		set {
			keySwitchWeapon = value;
		}
	}

	public KeyCode ViewMapKey {
		get {
			return keyViewMap;
		}
		set {
			keyViewMap = value;
		}
	}

	public KeyCode LockTargetKey {
		get {
			return keyLockTarget;
		}
		set {
			keyLockTarget = value;
		}
	}

	RaycastHit hit;
	Ray ray;

	/// <summary>
	/// Caches this object for Instance and applies default bindings; SetDefaults overwrites any
	/// binding assigned before Awake runs.
	/// </summary>
	void Awake () {
		instance = this;
		SetDefaults ();
	}

	void OnDestroy() {
		instance = null;
	}

	/// <summary>
	/// Ground clicks become attack starts and right clicks become special attack starts, each with
	/// the clicked point as target.
	/// </summary>
	void OnEnable() {
		InputHandlerGeneric.Instance.onGroundClick += AttackPosition;
		InputHandlerGeneric.Instance.onGroundRightClick += SpecialAttackPosition;
	}

	/// <summary>
	/// Removes the same two handlers so repeated enable/disable cycles do not stack subscriptions;
	/// skipped when the handler instance is null.
	/// </summary>
	void OnDisable() {
		if (InputHandlerGeneric.Instance != null) {
			InputHandlerGeneric.Instance.onGroundClick -= AttackPosition;
			InputHandlerGeneric.Instance.onGroundRightClick -= SpecialAttackPosition;
		}
	}

	// Update is called once per frame
	void Update () {
		// Reset every frame so both axes read zero once all direction keys are released.
		verticalValue = 0.0f;
		horizontalValue = 0.0f;

		// Keys map onto diagonal axes: Up alone gives horizontal -1, vertical 1, so MoveDirection
		// becomes about (-0.707, 0, 0.707); Up with Right sums to (0, 0, 2) and normalizes to (0,
		// 0, 1); opposite keys cancel out.
		if(Input.GetKey (keyUp) || Input.GetKey (altkeyUp)){
			verticalValue++;
			horizontalValue--;
		}
		
		if(Input.GetKey (keyDown) || Input.GetKey (altkeyDown)){
			verticalValue--;
			horizontalValue++;
		}
		
		if(Input.GetKey (keyRight) || Input.GetKey (altkeyRight)){
			verticalValue++;
			horizontalValue++;
		}
		
		if(Input.GetKey (keyLeft) || Input.GetKey (altkeyLeft)){
			horizontalValue--;
			verticalValue--;
		}

		// Only x and z are written, so y stays 0; a zero vector stays zero when normalized, while
		// Horizontal and Vertical keep the unnormalized sums, each within -2 to 2.
		moveDirection.x = horizontalValue;
		moveDirection.z = verticalValue;
		moveDirection.Normalize ();

		if(Input.GetKeyDown (keyPotion)){
			PlayerStats.UsePotion();
		}
			
		if(Input.GetKeyDown (keySwitchWeapon) && onSwitchWeapon != null){
			onSwitchWeapon();
		}

		// GetKeyDown and GetKeyUp are true only in the frame of the press or release, so each
		// start/end event fires once per press; the null checks skip events with no subscribers,
		// since invoking a null delegate throws.
		if(Input.GetKeyDown (keyAttack) && onAttackStart != null){
			onAttackStart(Vector3.zero);
		}

		if(Input.GetKeyUp (keyAttack) && onAttackEnd != null){
			onAttackEnd(Vector3.zero);
		}

		if(Input.GetKeyDown (keySpecialAttack) && onSpecialAttackStart != null){
			onSpecialAttackStart(Vector3.zero);
		}

		if(Input.GetKeyUp (keySpecialAttack) && onSpecialAttackEnd != null){
			onSpecialAttackEnd();
		}

		if(Input.GetKeyDown (keyDefend) && onDefendStart != null){
			onDefendStart();
		}

		if(Input.GetKeyUp (keyDefend) && onDefendEnd != null){
			onDefendEnd();
		}

		if(Input.GetKeyDown (keyDash) && onDashStart != null){
			onDashStart();
		}

		if(Input.GetKeyUp (keyDash) && onDashEnd != null){
			onDashEnd();
		}
		
		if(Input.GetKeyDown (keyInteract) && onInteract != null){
			onInteract();
		}

		if(Input.GetKeyDown (keyViewMap) && onStartViewMap != null){
			onStartViewMap();
		}

		if(Input.GetKeyUp (keyViewMap) && onEndViewMap != null){
			onEndViewMap();
		}
	}

	/// <summary>
	/// Relays a ground click's point as an attack start.
	/// </summary>
	void AttackPosition(Vector3 targetPos){
		if (onAttackStart != null) {
			onAttackStart (targetPos);
		}
	}

	/// <summary>
	/// Right ground clicks start a special attack at the clicked point.
	/// </summary>
	void SpecialAttackPosition(Vector3 targetPos){
		if (onSpecialAttackStart != null) {
			onSpecialAttackStart(targetPos);
		}
	}

	/// <summary>
	/// Restores WASD with arrow-key alternates plus the action keys; defend and lock-target are not
	/// assigned here.
	/// </summary>
	public void SetDefaults(){
		keyUp = KeyCode.W;
		keyDown = KeyCode.S;
		keyLeft = KeyCode.A;
		keyRight = KeyCode.D;
		
		altkeyUp = KeyCode.UpArrow;
		altkeyDown = KeyCode.DownArrow;
		altkeyLeft = KeyCode.LeftArrow;
		altkeyRight = KeyCode.RightArrow;
		
		keyDash = KeyCode.Space;
		keyAttack = KeyCode.Z;
		keySpecialAttack = KeyCode.X;
		keyInteract = KeyCode.E;

		keyPotion = KeyCode.Alpha1;
		keySwitchWeapon = KeyCode.Q;
		keyViewMap = KeyCode.M;
	}

	#region Singleton
	
	private static KeyboardInputManager instance;
	
	/// <summary>
	/// Returns the instance cached in Awake, falling back to a scene search; unlike JobManager it
	/// never creates one, so it can return null.
	/// </summary>
	public static KeyboardInputManager Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType(typeof(KeyboardInputManager)) as KeyboardInputManager;
			}
			return instance;
		}
	}
	#endregion
}
