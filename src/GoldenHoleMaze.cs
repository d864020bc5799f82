/*
 * Adds a gold shower to the hole maze. Start records a point 10 units above each walkable tile in
 * the room. The first chest collect then grants the base reward and drops gold over those points,
 * one every 0.1 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GoldenHoleMaze : GenericHoleMaze {
	
	public GameObject goldDropSGCreator;
	
	private List<Vector3> spawnPoints;
	
	protected override void Start() {
		base.Start();
		
		if(goldDropSGCreator == null) {
			goldDropSGCreator = (GameObject)Resources.Load("Special-Room-Gold-SG-Creator", typeof(GameObject));
		}
		
		if(!MasterAudio.SoundGroupExists("Gold-Coins-Many")) {
			Instantiate(goldDropSGCreator);
		}
		
		spawnPoints = new List<Vector3>();
		
		for(int i = specialRoom.boundary.LeftTile(); i <= specialRoom.boundary.RightTile(); i++) {
			for(int j = specialRoom.boundary.BottomTile(); j <= specialRoom.boundary.TopTile(); j++) {
				if(DungeonGenerator.Instance.tiles[j, i].IsWalkable) {
					spawnPoints.Add(new Vector3(i * DungeonGenerator.Instance.TILE_SIZE, 10f, j * DungeonGenerator.Instance.TILE_SIZE));
				}
			}
		}
	}
	
	public override void OnPrizeCollect() {
		// Because roomComplete is set before the reward, the gold shower happens at most once.
		if(roomComplete) return;
		MasterAudio.PlaySoundAndForget("Gold-Coins-Many");
		roomComplete = true;
		base.OnPrizeCollect();
		StartCoroutine(RunGoldSpawning());
	}
	
	private IEnumerator RunGoldSpawning() {
		for(int i = 0; i < spawnPoints.Count; i++) {
			GoldDropHandler.Instance.SpawnGoldStatic(spawnPoints[i],
			Random.Range(1, PlayerStats.currentCharacter.characterLevel));
			yield return new WaitForSeconds(0.1f);
		}
	}
}
