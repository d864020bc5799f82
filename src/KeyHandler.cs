using UnityEngine;

/// <summary>
/// Decides on each enemy death whether a key drops, and spawns it from a pool.
/// </summary>
public class KeyHandler : MonoBehaviour
{
	public GameObject keyPrefab;
	/// <summary>
	/// Percent chance that a death drops a key.
	/// </summary>
	public int keyDropChance = 10;
	ObjectRecycler keyObjects;
	private static KeyHandler instance;

	public static KeyHandler Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType (typeof(KeyHandler)) as KeyHandler;
			}
			return instance;
		}
	}

	void Awake ()
	{
		instance = this;
		keyObjects = new ObjectRecycler ();
		keyObjects.CreatePool ("_Drops", "Key-Object", keyPrefab, 2);
	}

	void OnDestroy ()
	{
		instance = null;
	}

	public void SpawnKey (Vector3 position)
	{
		if (Random.Range (0, 100) >= keyDropChance)
			return;

		keyObjects.Spawn (position, Quaternion.identity);
		MasterAudio.PlaySoundAndForget ("Key-Drop");
	}
}
