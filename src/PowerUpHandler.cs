/*
 * Spawns power-up pickups from a pool and applies picked-up power-ups. The component is found by
 * the type name "Player" or "Enemy" appended to the power-up name from DataStore; it is added when
 * missing and then stacked. Only player pickups play the pickup sound, raise onPowerUpPickup and
 * record global stats.
 */
using UnityEngine;

public class PowerUpHandler : MonoBehaviour
{
	public GameObject powerUpPrefab;
	ObjectRecycler powerUpObjects;
	private static PowerUpHandler instance;

	public enum PowerUpList
	{
		Brutality,
		FireOrb,
		Sprint,
		LightningStrike,
		Fury,
		Tank,
		Vampirism,
		Ruthlessness,
		Reflect,
		Berserk,
		Dextery,
		Vigor,
		Intelligence
	}

	public delegate void OnPowerUpPickup (PowerUpBase powerUpBase);
	public event OnPowerUpPickup onPowerUpPickup;

	public static PowerUpHandler Instance {
		get {
			if (instance == null) {
				// Found lazily when Awake has not yet run or the instance was destroyed.
				instance = FindObjectOfType (typeof(PowerUpHandler)) as PowerUpHandler;
			}
			
			return instance;
		}
	}

	void Awake ()
	{
		instance = this;
		powerUpObjects = new ObjectRecycler ();

		// Five pooled pickup objects under the "_PowerUps" container.
		powerUpObjects.CreatePool ("_PowerUps", "PowerUp-Object", powerUpPrefab, 5);
	}

	void OnDestroy ()
	{
		instance = null;
	}

	public void SpawnPowerUp (Vector3 position, Quaternion rotation)
	{
		int powerObjectId = powerUpObjects.Spawn (position, rotation);
		
		// A velocity change of 20 along the normalized forward*3 + up direction launches the
		// pickup forward and slightly upward.
		powerUpObjects.all [powerObjectId].rigidbody.AddRelativeForce ((Vector3.forward * 3 + Vector3.up).normalized * 20, ForceMode.VelocityChange);	

		MasterAudio.PlaySoundAndForget("PowerUp-Drop");
    }

	public void PickupPowerup (GameObject targetObject, bool isPlayer = true, int stacks = 1, int powerUpIndex = -1)
	{		
		// The int overload excludes the upper bound, so every list index can be chosen; a caller
		// that rolled its own index gives it.
		int listIndex = powerUpIndex >= 0 ? powerUpIndex : Random.Range (0, DataStore.Instance.powerUpList.Length);
		
		string powerUpScript = null;

		if (isPlayer) {
			powerUpScript = DataStore.Instance.powerUpList [listIndex].powerUpName + "Player";
			MasterAudio.PlaySoundAndForget("PowerUp-Pickup");
		} else {
			powerUpScript = DataStore.Instance.powerUpList [listIndex].powerUpName + "Enemy";		
		}
		
		// The string overload means the built name must match a PowerUpBase subclass name exactly.
		PowerUpBase powerUpBase = (PowerUpBase)targetObject.GetComponent (powerUpScript);
		
		if (powerUpBase != null) {
			powerUpBase.AddStack (stacks);
		} else {
			// Adding the component runs its Awake before the lookup below, so stats are loaded
			// before AddStack.
			targetObject.AddComponent (powerUpScript);
			powerUpBase = (PowerUpBase)targetObject.GetComponent (powerUpScript);
			powerUpBase.AddStack (stacks);
		}

		if (isPlayer) {
			if (onPowerUpPickup != null) {
				// Raised after AddStack, so listeners see the updated stacks and displayed stats.
				onPowerUpPickup (powerUpBase);
			}
			GlobalStats.PowerUpCollected (DataStore.Instance.powerUpList[listIndex].powerUpType);
		}
	}
}
