/*
 * Holds inspector-assigned prefab lists for walls, floors, holes, ceilings, doors and the chest,
 * and picks one prefab from a list on request: DungeonPrefab lists by per-entry percent rolls,
 * plain GameObject lists uniformly.
 */
using UnityEngine;

[System.Serializable]
public class DungeonPrefab
{
	public GameObject prefab;
	/// <summary>
	/// Percent chance, against an integer roll of 0 to 99, that RandomTile picks this entry; the
	/// first entry's value is never read.
	/// </summary>
	public int priority;
}

public class DungeonTileset : MonoBehaviour {


	// ##########################
	// WALLS////////////////////
	// ##########################

	public GameObject genericBlockCollider;

	public DungeonPrefab[] wallSingle;
	
	public DungeonPrefab[] wallSingleNextToHole;
	
	public DungeonPrefab[] wallDouble;
	
	public DungeonPrefab[] wallDoubleNextToHole;
	
	public DungeonPrefab[] wallTriple;
	
	public DungeonPrefab[] wallTripleNextToHole;
	
	public DungeonPrefab[] wallQuad;
	
	public DungeonPrefab[] wallQuadNextToHole;
	
	public DungeonPrefab[] wallPillar;
	
	public DungeonPrefab[] wallPillarNextToHole;
	
	public DungeonPrefab[] wallPillarDouble;
	
	public DungeonPrefab[] wallPillarDoubleNextToHole;
	
	public DungeonPrefab[] wallPillarDoubleForward;
	
	public DungeonPrefab[] wallPillarDoubleForwardNextToHole;
	
	public DungeonPrefab[] wallPillarTriple;
	
	public DungeonPrefab[] wallPillarTripleNextToHole;
	
	public DungeonPrefab[] wallPillarQuad;
	
	public DungeonPrefab[] wallPillarQuadNextToHole;
	
	public DungeonPrefab[] wallCorner;

	public DungeonPrefab[] wallCornerHole;
	
	public DungeonPrefab[] wallCornerPillar;
	
	public DungeonPrefab[] wallCornerPillarHole;
	
	public DungeonPrefab[] wallSinglePillarDown;
	
	public DungeonPrefab[] wallSinglePillarDownHole;
	
	public DungeonPrefab[] wallSinglePillarUp;
	
	public DungeonPrefab[] wallSinglePillarUpHole;
	
	public DungeonPrefab[] wallDoublePillar;
	
	public DungeonPrefab[] wallDoublePillarHole;

	// ##########################
	// FLOORS////////////////////
	// ##########################
	
	public DungeonPrefab[] floor;

	public DungeonPrefab[] floor2x2;
	public DungeonPrefab[] floorSpecial;
	
	public DungeonPrefab[] holeSingle;
	public DungeonPrefab[] holeFloors;
	
	public DungeonPrefab[] holeDouble;
	
	public DungeonPrefab[] holeCorner;
	
	public DungeonPrefab[] holeTriple;
	
	public DungeonPrefab[] holeQuad;
	
	public DungeonPrefab[] ceiling;
	
	public DungeonPrefab[] nextLevelDoor;

	public DungeonPrefab[] bossRoomDoorEntrance;
	public DungeonPrefab[] bossRoomDoorExit;

	public GameObject[] doorOneSlot;
	public GameObject[] doorTwoSlot;
	public GameObject[] doorThreeSlot;

	public GameObject dungeonChest;
	

	/// <summary>
	/// Tries entries from index 1 in order, each with its own roll, returning the first that
	/// passes; entry 0 is the fallback, and earlier entries shadow later ones. With priorities x,
	/// 20, 50 the second comes out 20% of the time, the third 80% × 50% = 40%, the first 40%. An
	/// empty array throws.
	/// </summary>
	public GameObject RandomTile(DungeonPrefab[] tileArray)
	{
		for(byte i = 1; i < tileArray.Length; i++)
		{
			if(Random.Range(0, 100) < tileArray[i].priority)
			{
				return tileArray[i].prefab;
			}
		}
		return tileArray[0].prefab;
	}

	/// <summary>
	/// Random.Range with ints excludes its maximum, so any index from 0 to Length-1 can come out;
	/// an empty array throws.
	/// </summary>
	public GameObject RandomTile(GameObject[] tileArray)
	{
		return tileArray[Random.Range(0, tileArray.Length)];
	}
}
