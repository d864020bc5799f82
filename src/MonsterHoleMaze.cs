/*
 * Turns the hole maze into an ambush. Start picks up to 15 walkable tiles, each with a 30% chance.
 * Collecting the chest grants the base reward, then spawns a regular enemy over each picked tile,
 * 0.1 s apart.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MonsterHoleMaze : GenericHoleMaze {
	
	private List<Vector3> spawnPoints;
	
	private int monsterChance = 30;
	private int maxMonsterCount = 15;
	
	protected override void Start() {
		base.Start();
		spawnPoints = new List<Vector3>();
		
		for(int i = specialRoom.boundary.LeftTile(); i <= specialRoom.boundary.RightTile(); i++) {
			for(int j = specialRoom.boundary.BottomTile(); j <= specialRoom.boundary.TopTile(); j++) {
				// Tiles are scanned column by column from the left. Once 15 are taken, both loops
				// stop, so later columns get none.
				if(maxMonsterCount <= 0) break;
				if(DungeonGenerator.Instance.tiles[j, i].IsWalkable && Random.Range(0, 100) < monsterChance) {
					spawnPoints.Add(new Vector3(i * DungeonGenerator.Instance.TILE_SIZE, 10f, j * DungeonGenerator.Instance.TILE_SIZE));
					maxMonsterCount--;
				}
			}
			if(maxMonsterCount <= 0) break;
		}
	}
	
	public override void OnPrizeCollect() {
		if(roomComplete) return;
		// roomActive keeps repeated chest interactions from spawning the wave again.
		if(roomActive) return;
		roomActive = true;
		base.OnPrizeCollect();
		StartCoroutine(RunMonsterSpawning());
	}
	
	private IEnumerator RunMonsterSpawning() {
		for(int i = 0; i < spawnPoints.Count; i++) {
			EnemyGenerator.Instance.SpawnRegularEnemy(spawnPoints[i], false);
			yield return new WaitForSeconds(0.1f);
		}
	}
}
