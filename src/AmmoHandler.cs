using UnityEngine;

/// <summary>
/// Spawns pooled ammo pickups for the equipped ranged weapon.
/// </summary>
public class AmmoHandler : MonoBehaviour
{
	public GameObject ammoPrefab;
	ObjectRecycler ammoObjects;
	private static AmmoHandler instance;

	public static AmmoHandler Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType (typeof(AmmoHandler)) as AmmoHandler;
			}
			return instance;
		}
	}

	void Awake ()
	{
		instance = this;
		ammoObjects = new ObjectRecycler ();
		ammoObjects.CreatePool ("_Drops", "Ammo-Object", ammoPrefab, 3);
	}

	void OnDestroy ()
	{
		instance = null;
	}

	public void SpawnAmmoRandomDir (Vector3 position, int amount)
	{
		GameObject ammo = ammoObjects.all [ammoObjects.Spawn (position, Quaternion.identity)];
		ammo.GetComponent<DropItem> ().amount = amount;
		ammo.rigidbody.AddForce ((Quaternion.Euler (0, Random.Range (0f, 360f), 0) * Vector3.forward * 3 + Vector3.up).normalized * 10, ForceMode.VelocityChange);
	}
}
