/*
 * Pools three ammo pickups, made in Awake, and launches one from a given position on a random
 * heading, so Awake must run before any spawn.
 */
using UnityEngine;

/// <summary>
/// Spawns pooled ammo pickups for the equipped ranged weapon.
/// </summary>
public class AmmoHandler : MonoSingleton<AmmoHandler>
{
	public GameObject ammoPrefab;
	ObjectRecycler ammoObjects;

	void Awake ()
	{
		ammoObjects = new ObjectRecycler ();
		ammoObjects.CreatePool ("_Drops", "Ammo-Object", ammoPrefab, 3);
	}

	public void SpawnAmmoRandomDir (Vector3 position, int amount)
	{
		GameObject ammo = ammoObjects.all [ammoObjects.Spawn (position, Quaternion.identity)];
		ammo.GetComponent<DropItem> ().amount = amount;
		// Three horizontal plus one up, normalized and times 10, gives a speed of 10 at about 18
		// degrees above level.
		ammo.rigidbody.AddForce ((Quaternion.Euler (0, Random.Range (0f, 360f), 0) * Vector3.forward * 3 + Vector3.up).normalized * 10, ForceMode.VelocityChange);
	}
}
