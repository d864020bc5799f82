/*
 * Populates the generated dungeon's rooms with enemies and spawns single enemies for corridors and
 * other callers. Each spawn picks a pack by dungeon level, then a prefab within it by weighted
 * roll. It instantiates that prefab, registers it with EnemyActivityHandler and parents it under a
 * per-room or corridor container beneath one root. SpawnRoomEnemies reads DungeonGenerator's rooms
 * and tiles, so it runs after they exist.
 */
using UnityEngine;

/*
 * This class holds all generator methods.
 * Must be attached to some Go.
 */
public class EnemyGenerator : MonoSingleton<EnemyGenerator> {
	public int maxEnemiesPerRoom = 10;
	public float chanceOfEnemiesInRoom = 10.0f;
	public float chanceOfEnemiesInCorridor = 5.0f;

	public int maxEliteEnemiesPerRoom = 1;
	/// <summary>
	/// Reset per room; mini-bosses and elites both count, and at the cap only regulars spawn.
	/// </summary>
	private int eliteEnemiesPerRoom = 0;

	// list enemy priority from 0 (usual) to more elite
	public float chanceOfElite = 30f;
	public float chanceOfMiniBoss = 10f;

	public EnemyPack [] enemyPacks;

	private Transform enemyContainer;
	private Transform container;
	private Transform corridorContainer;

	void Awake() {
		enemyContainer = new GameObject("_EnemyContainer").transform;

		GlobalVars.enemiesAlive = 0;
		GlobalVars.totalEnemiesInLevel = 0;
	}

	public void SpawnRoomEnemies() {
		Room r = null;

		int enemiesHere;

		// Spawn enemies if needed
		for(byte i = 0; i < MonoSingleton<DungeonGenerator>.Instance.rooms.Count; i++) {
			r = MonoSingleton<DungeonGenerator>.Instance.rooms[i];
			if(r.isSpecial)
				continue;
			if(r.isStartPoint)
				continue;

			enemiesHere = 0;
			eliteEnemiesPerRoom = 0;

			container = new GameObject("_Room" + i.ToString()).transform;
			container.parent = enemyContainer;

			// Tiles are indexed [row, column], so y comes first; boundary ends are inclusive.
			for(int x = r.boundary.LeftTile(); x <= r.boundary.RightTile(); x++) {
				for(int y = r.boundary.BottomTile(); y <= r.boundary.TopTile(); y++) {
					if(!MonoSingleton<DungeonGenerator>.Instance.tiles[y, x].IsWalkable)
						continue;
					// An id of 1000 or more marks a tile that already holds an enemy; the mark
					// is added below.
					if(MonoSingleton<DungeonGenerator>.Instance.tiles[y, x].id >= 1000)
						continue;

					if(Random.Range(0f, 100f) < chanceOfEnemiesInRoom) {
						enemiesHere++;
						if(eliteEnemiesPerRoom >= maxEliteEnemiesPerRoom) {
							SpawnRegularEnemy(new Vector3(x * MonoSingleton<DungeonGenerator>.Instance.TILE_SIZE, 2f, y * MonoSingleton<DungeonGenerator>.Instance.TILE_SIZE));
						} else {
							// One roll picks the tier: with chanceOfMiniBoss 10 and chanceOfElite
							// 30, below 10 gives a mini-boss, 10 to 30 an elite, and the rest a
							// regular enemy.
							float roll = Random.Range(0f, 100f);

							if(roll < chanceOfMiniBoss) {
								SpawnMiniBossEnemy(new Vector3(x * MonoSingleton<DungeonGenerator>.Instance.TILE_SIZE, 2f, y * MonoSingleton<DungeonGenerator>.Instance.TILE_SIZE));
								eliteEnemiesPerRoom++;
							} else if(roll < chanceOfElite) {
								SpawnEliteEnemy(new Vector3(x * MonoSingleton<DungeonGenerator>.Instance.TILE_SIZE, 2f, y * MonoSingleton<DungeonGenerator>.Instance.TILE_SIZE));
								eliteEnemiesPerRoom++;
							} else {
								SpawnRegularEnemy(new Vector3(x * MonoSingleton<DungeonGenerator>.Instance.TILE_SIZE, 2f, y * MonoSingleton<DungeonGenerator>.Instance.TILE_SIZE));
							}
						}

						MonoSingleton<DungeonGenerator>.Instance.tiles[y, x].id += 1000;
					}

					if(enemiesHere >= maxEnemiesPerRoom)
						break;
				}

				if(enemiesHere >= maxEnemiesPerRoom)
					break;
			}
		}
	}

	public void SpawnCorridorEnemy(Vector3 targetPos) {
		// skip spawning if random test failed
		if (Random.Range(0f, 100f) > MonoSingleton<EnemyGenerator>.Instance.chanceOfEnemiesInCorridor)
			return;

		if(corridorContainer == null) {
			corridorContainer = new GameObject("_Corridor").transform;
			corridorContainer.parent = enemyContainer;
		}

		targetPos.y += 2f;

		SpawnRegularEnemy(targetPos, true);
	}

	/// <summary>
	/// Parents into whichever room container SpawnRoomEnemies made last, as SpawnEliteMonster does.
	/// </summary>
	public void SpawnRegularMonster(Vector3 targetPos) {
		targetPos.y += 2f;

		SpawnRegularEnemy(targetPos);
	}

	public void SpawnEliteMonster(Vector3 targetPos) {
		targetPos.y += 2f;

		SpawnEliteEnemy(targetPos);
	}

	/// <summary>
	/// Step L is the minDungeonLevel of pack 1's first regular enemy. Each whole step beyond the
	/// first adds one, and the remainder is the chance of one more: L = 3 at level 8 leaves 5, one
	/// step brings it to 2, then a 2/3 chance of index 2. At level 3 or below the index is 0. The
	/// cap of 5 needs six packs.
	/// </summary>
	int CalculateEnemyPackIndex() {
		int packIndex = 0;

		int levelsLeft = GlobalVars.currentDungeonLevel - enemyPacks[1].regularEnemies[0].minDungeonLevel;

		while(levelsLeft >= enemyPacks[1].regularEnemies[0].minDungeonLevel) {
			levelsLeft -= enemyPacks[1].regularEnemies[0].minDungeonLevel;
			packIndex++;
		}

		if(Random.Range(0f, 1f) < (float)levelsLeft / (float)enemyPacks[1].regularEnemies[0].minDungeonLevel) {
			packIndex++;
		}

		return Mathf.Min(5, packIndex);
	}

	public void SpawnRegularEnemy(Vector3 targetPos, bool isCorridor = false) {
		SpawnAppropriateEnemy(enemyPacks[CalculateEnemyPackIndex()].regularEnemies, targetPos, isCorridor);
	}

	public void SpawnEliteEnemy(Vector3 targetPos) {
		SpawnAppropriateEnemy(enemyPacks[CalculateEnemyPackIndex()].eliteEnemies, targetPos, false);
	}

	public void SpawnMiniBossEnemy(Vector3 targetPos) {
		SpawnAppropriateEnemy(enemyPacks[CalculateEnemyPackIndex()].minibossEnemies, targetPos);
	}


	private void SpawnAppropriateEnemy(EnemyPrefabPriority[] pack, Vector3 targetPos, bool isCorridor = false) {
		float fullScore = 100;

		// Removes trailing entries that are not yet allowed from the roll range. An entry is
		// allowed only below the current level, so minDungeonLevel 3 first spawns on level 4.
		// Trimming stops at the first allowed entry from the end, so entries are expected to rise
		// in minDungeonLevel.
		for(int i = pack.Length - 1; i >= 0; i--) {
			if(pack[i].minDungeonLevel > GlobalVars.currentDungeonLevel - 1) {
				fullScore -= pack[i].enemyPriority;
			} else {
				// if something can be spawned, stop on the first occurence of possible spawn
				break;
			}
		}

		// spawn test
		float test = Random.Range(0, fullScore);
		float current = 0f;
		float next = pack[0].enemyPriority;
		// With priorities 50, 30, 20 and the last trimmed, test lies in 0 to 80: under 50 picks
		// the first, 50 to 80 the second. After the last entry the upper bound becomes 100.
		for(byte j = 0; j < pack.Length; j++) {
			if(test >= current && test < next) {
				SpawnEnemy(targetPos, pack[j].enemyPrefab, isCorridor);
				break;
			} else {
				current = pack[j].enemyPriority;
				if(j + 1 >= pack.Length) {
					next = 100;
				} else {
					next = next + pack[j + 1].enemyPriority;
				}
			}
		}
	}

	// Actual spawning
	public void SpawnEnemy(Vector3 targetPos, GameObject enemyPrefab, bool isCorridor = false) {
		GameObject spawnedEnemy = (GameObject)Instantiate(enemyPrefab, 
			targetPos, 
			Quaternion.Euler(0, Random.Range(0, 360), 0));

		// AddEnemy deactivates the enemy and parents its proxy to the enemy's current parent,
		// which is none yet. The local positions it copies between them still agree because every
		// container is made at the world origin.
		EnemyActivityHandler.Instance.AddEnemy(spawnedEnemy);

		if(!isCorridor) {
			spawnedEnemy.transform.parent = container;
		} else {
			spawnedEnemy.transform.parent = corridorContainer;
		}

		GlobalVars.enemiesAlive++;
		GlobalVars.totalEnemiesInLevel++;
	}
}
