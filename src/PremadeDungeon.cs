using UnityEngine;

/*
 * This component is intended to be attached to PremadeDungeon GO so it can hold data needed for dungeon.  
 * 
 * Specification:
 * 1) Use attribute HideInInpector for every public value
 */
public class PremadeDungeon : MonoBehaviour {
	/// <summary>
	/// Unity does not serialize multidimensional arrays, so these must be filled at runtime.
	/// </summary>
	[HideInInspector] public int[,] tiles;
	[HideInInspector] public int[,] overlayTiles;

	[HideInInspector] public float startPositionRow;
	[HideInInspector] public float startPositionCol;

	[HideInInspector] public float specialPositionRow;
	[HideInInspector] public float specialPositionCol;
}
