using UnityEngine;

/*
 * Class that holds GO to spawn and spawn ratio for this go
 */

[System.Serializable]
public class EnemyPrefabPriority {
	public GameObject enemyPrefab;

	/// <summary>
	/// Share of the spawn roll out of 100 within its array.
	/// </summary>
	[Range(0.0f, 100.0f)]
	public float enemyPriority;
	public int minDungeonLevel;
}
