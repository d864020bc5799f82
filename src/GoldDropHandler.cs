using UnityEngine;

/// <summary>
/// Spawns pooled gold pickups; each carries the amount it gives.
/// </summary>
public class GoldDropHandler : MonoSingleton<GoldDropHandler>
{
	public GameObject goldPrefab;
	ObjectRecycler goldObjects;

	void Awake ()
	{
		goldObjects = new ObjectRecycler ();
		goldObjects.CreatePool ("_Drops", "Gold-Object", goldPrefab, 10);
	}

	/// <summary>
	/// Pushed mostly along direction, a little upward.
	/// </summary>
	public void SpawnGoldForward (Vector3 position, Vector3 direction, int amount)
	{
		Spawn (position, amount).rigidbody.AddForce ((direction.normalized * 3 + Vector3.up).normalized * 10, ForceMode.VelocityChange);
	}

	public void SpawnGoldRandomDir (Vector3 position, int amount)
	{
		SpawnGoldForward (position, Quaternion.Euler (0, Random.Range (0f, 360f), 0) * Vector3.forward, amount);
	}

	/// <summary>
	/// Falls from where it is spawned, with no push.
	/// </summary>
	public void SpawnGoldStatic (Vector3 position, int amount)
	{
		Spawn (position, amount);
	}

	GameObject Spawn (Vector3 position, int amount)
	{
		GameObject gold = goldObjects.all [goldObjects.Spawn (position, Quaternion.identity)];
		gold.GetComponent<DropItem> ().amount = amount;
		return gold;
	}
}
