using UnityEngine;

/// <summary>
/// Decides on each enemy death whether a key drops, and spawns it from a pool.
/// </summary>
public class KeyHandler : MonoSingleton<KeyHandler>
{
	public GameObject keyPrefab;
	/// <summary>
	/// Percent chance that a death drops a key.
	/// </summary>
	public int keyDropChance = 10;
	ObjectRecycler keyObjects;

	void Awake ()
	{
		keyObjects = new ObjectRecycler ();
		keyObjects.CreatePool ("_Drops", "Key-Object", keyPrefab, 2);
	}

	public void SpawnKey (Vector3 position)
	{
		if (Random.Range (0, 100) >= keyDropChance)
			return;

		keyObjects.Spawn (position, Quaternion.identity);
		MasterAudio.PlaySoundAndForget ("Key-Drop");
	}
}
