using UnityEngine;

/*
 * This class holds possible enemies in packs
 */

public class EnemyPack : MonoBehaviour {
	/// <summary>
	/// Entries are read as ordered from usual to more elite, with rising minDungeonLevel.
	/// </summary>
	public EnemyPrefabPriority[] regularEnemies;
	public EnemyPrefabPriority[] eliteEnemies;
	public EnemyPrefabPriority[] minibossEnemies;
}
