using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A fixed set of inactive objects made from different prefabs; Spawn activates the next one that
/// is free.
/// </summary>
public class MultiObjectRecycler {
	public List<GameObject> all = new List<GameObject>();

	private Transform container;

	public void CreatePool(string holderName, string poolName, int capacity) {
		all = new List<GameObject>(capacity);
		container = new GameObject(poolName).transform;
		ObjectRecycler.PutUnder(container, holderName);
	}

	public void AddObject(GameObject prefab) {
		all.Add(ObjectRecycler.InactiveCopy(prefab, container));
	}

	/// <summary>
	/// Does nothing when every object is in use; returns the index spawned, or -1.
	/// </summary>
	public int Spawn(Vector3 position, Quaternion rotation) {
		for(int i = 0; i < all.Count; i++) {
			if(all[i] != null && !all[i].activeSelf) {
				all[i].transform.position = position;
				all[i].transform.rotation = rotation;
				all[i].SetActive(true);
				return i;
			}
		}
		return -1;
	}
}
