/*
 * Keeps each registered enemy switched off until contact with its proxy trigger turns it on. Enemy
 * and proxy share an index in two parallel lists, and that index is stored on the proxy's
 * EnemyActivityHelper so a toggle finds its enemy. A coroutine moves proxies to the positions of
 * active enemies every second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/*
 * A script to handle (activate/deactivate) enemies according to Player's position.
 * Usage:
 * 1) Every child enemy object must have an EnemyActivityHelper script attached to it.
 * 2) Get instance of EnemyActivityHandler and AddEnemy there.
 */
public class EnemyActivityHandler : MonoBehaviour {
	private GameObject triggerPrefab;

	private List<GameObject> enemyObjects;
	private List<GameObject> triggerObjects;

	private static EnemyActivityHandler instance;
	/// <summary>
	/// Falls back to a scene search when asked before Awake has run.
	/// </summary>
	public static EnemyActivityHandler Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(EnemyActivityHandler)) as EnemyActivityHandler;
			}

			return instance;
		}
	}

	void Awake() {
		instance = this;

		enemyObjects = new List<GameObject>();
		triggerObjects = new List<GameObject>();

		// The prefab needs an EnemyActivityHelper, which AddEnemy fetches from every copy.
		triggerPrefab = (GameObject)Resources.Load("Enemy-Trigger", typeof(GameObject));

		StartCoroutine(UpdatePositions());
	}

	public void AddEnemy(GameObject enemyGO) {
		enemyObjects.Add(enemyGO);

		triggerObjects.Add((GameObject)Instantiate(triggerPrefab));
		triggerObjects[triggerObjects.Count - 1].transform.parent = enemyGO.transform.parent;
		// The list slot; nothing removes entries, so the slots in both lists stay matched.
		triggerObjects[triggerObjects.Count - 1].GetComponent<EnemyActivityHelper>().index = triggerObjects.Count - 1;
		triggerObjects[triggerObjects.Count - 1].transform.localPosition = enemyGO.transform.localPosition;
		triggerObjects[triggerObjects.Count - 1].SetActive(true);

		enemyGO.SetActive(false);
	}

	public void ChangeObjectStatus(int index) {
		enemyObjects[index].SetActive(!enemyObjects[index].activeSelf);

		// On deactivation the proxy is left where the enemy stopped, so contact there wakes it
		// again.
		if(!enemyObjects[index].activeSelf) {
			triggerObjects[index].transform.localPosition = enemyObjects[index].transform.localPosition;
		}
	}

	IEnumerator UpdatePositions() {
		while(true) {
			for(int i = 0; i < enemyObjects.Count; i++) {
				if(enemyObjects[i].activeSelf) {
					triggerObjects[i].transform.localPosition = enemyObjects[i].transform.localPosition;
				}
			}

			yield return new WaitForSeconds(1f);
		}
	}

}
