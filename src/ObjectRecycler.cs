using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A pool of inactive copies of one prefab under a container object. Pooled objects return to the
/// pool by deactivating themselves.
/// </summary>
public class ObjectRecycler {
	public List<GameObject> all = new List<GameObject>();

	private GameObject prefab;
	private Transform container;

	private List<int> available = new List<int>();

	/// <summary>
	/// Indices into all of the inactive copies, in the order they are handed out: a copy that comes
	/// back joins the end of the line, so every copy is used before any is used again (the Ice
	/// King's pool holds one Gunther per summon of the fight). When every copy is in use, the pool
	/// grows by one, so the list is never empty.
	/// </summary>
	public List<int> availableObjects {
		get {
			available.RemoveAll(i => all[i] == null || all[i].activeSelf);
			for(int i = 0; i < all.Count; i++) {
				if(all[i] != null && !all[i].activeSelf && !available.Contains(i)) {
					available.Add(i);
				}
			}
			if(available.Count == 0) {
				AddCopy();
				available.Add(all.Count - 1);
			}
			return available;
		}
	}

	/// <summary>
	/// The container is put under the object named holderName, which is created when missing.
	/// </summary>
	public void CreatePool(string holderName, string poolName, GameObject prefab, int count) {
		CreatePool(poolName, prefab, count);
		PutUnder(container, holderName);
	}

	public static void PutUnder(Transform container, string holderName) {
		GameObject holder = GameObject.Find(holderName);
		if(holder == null) {
			holder = new GameObject(holderName);
		}
		container.parent = holder.transform;
	}

	public void CreatePool(string poolName, GameObject prefab, int count) {
		this.prefab = prefab;
		container = new GameObject(poolName).transform;
		for(int i = 0; i < count; i++) {
			AddCopy();
		}
	}

	private void AddCopy() {
		all.Add(InactiveCopy(prefab, container));
	}

	public static GameObject InactiveCopy(GameObject prefab, Transform container) {
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.transform.parent = container;
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Activates the first available copy at the given pose and returns its index in all.
	/// </summary>
	public int Spawn(Vector3 position, Quaternion rotation) {
		int index = Take();
		all[index].transform.position = position;
		all[index].transform.rotation = rotation;
		all[index].SetActive(true);
		return index;
	}

	public int SpawnLocal(Vector3 localPosition, Quaternion localRotation) {
		int index = Take();
		all[index].transform.localPosition = localPosition;
		all[index].transform.localRotation = localRotation;
		all[index].SetActive(true);
		return index;
	}

	/// <summary>
	/// The next copy in line, taken out of the line.
	/// </summary>
	private int Take() {
		int index = availableObjects[0];
		available.RemoveAt(0);
		return index;
	}
}
