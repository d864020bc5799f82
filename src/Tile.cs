/*
 * Wraps one integer tile id of a dungeon grid and classifies it through the named id constants.
 * IsEmpty tests for the empty id. IsWalkable accepts only the room, corridor, safe, special,
 * blank, 2x2 square and boss entrance and exit ids. IsNotHole rejects only the hole ids from 30
 * through 45. Wall and pillar ids, including those beside holes, count as neither walkable nor
 * hole. Being serializable lets a tile and its id be stored in Unity data.
 */
using System;

[Serializable]
public class Tile
{
	/// <summary>
	/// The only id IsEmpty accepts; it is neither walkable nor a hole.
	/// </summary>
	public const int TILE_EMPTY					= 0;
	/// <summary>
	/// Plain room floor, the first of the walkable ids.
	/// </summary>
	public const int TILE_ROOM					= 1;
	
	/// <summary>
	/// Single straight wall pieces, one per facing; none of them is walkable.
	/// </summary>
	public const int TILE_WALL_UP				= 2;
	public const int TILE_WALL_DOWN				= 3;
	public const int TILE_WALL_LEFT				= 4;
	public const int TILE_WALL_RIGHT			= 5;	
		
	/// <summary>
	/// Walls closed on three sides, named by the sides they cover, plus the four-sided quad.
	/// </summary>
	public const int TILE_WALL_N_E_S			= 6;
	public const int TILE_WALL_W_N_E			= 7;
	public const int TILE_WALL_S_W_N			= 8;
	public const int TILE_WALL_E_S_W			= 9;
	public const int TILE_WALL_QUAD				= 10;
	
	/// <summary>
	/// Inner wall corners, named by the two sides they join.
	/// </summary>
	public const int TILE_WALL_CORNER_RIGHT_DOWN	= 11;
	public const int TILE_WALL_CORNER_DOWN_LEFT		= 12;
	public const int TILE_WALL_CORNER_LEFT_UP		= 13;
	public const int TILE_WALL_CORNER_UP_RIGHT		= 14;
	
	/// <summary>
	/// Walls on two opposite sides.
	/// </summary>
	public const int TILE_WALL_DOUBLE_UP_DOWN		= 15;
	public const int TILE_WALL_DOUBLE_RIGHT_LEFT	= 16;
	
	/// <summary>
	/// Single pillars, named by the corner they stand at.
	/// </summary>
	public const int TILE_WALL_PILLAR_SOUTH_EAST	= 17;
	public const int TILE_WALL_PILLAR_SOUTH_WEST	= 18;
	public const int TILE_WALL_PILLAR_NORTH_WEST	= 19;
	public const int TILE_WALL_PILLAR_NORTH_EAST	= 20;
	
	/// <summary>
	/// Pillar groups by the corners they fill; the quad fills all four.
	/// </summary>
	public const int TILE_WALL_PILLAR_DOUBLE_SE_NW		= 21;
	public const int TILE_WALL_PILLAR_DOUBLE_SW_NE		= 22;
	public const int TILE_WALL_PILLAR_TRIPLE_SE_SW_NW	= 23;
	public const int TILE_WALL_PILLAR_TRIPLE_SW_NW_NE	= 24;
	public const int TILE_WALL_PILLAR_TRIPLE_NW_NE_SE	= 25;
	public const int TILE_WALL_PILLAR_TRIPLE_NE_SE_SW	= 26;
	public const int TILE_WALL_PILLAR_QUAD				= 27;
	
	/// <summary>
	/// Corridors and special rooms are walkable like plain rooms.
	/// </summary>
	public const int TILE_CORRIDOR				= 28;
	public const int TILE_ROOM_SPECIAL			= 29;
	
	/// <summary>
	/// Hole edges, the first of the ids 30 to 45 that IsNotHole rejects.
	/// </summary>
	public const int TILE_HOLE_UP			= 30;
	public const int TILE_HOLE_DOWN			= 31;
	public const int TILE_HOLE_LEFT			= 32;
	public const int TILE_HOLE_RIGHT		= 33;
	
	/// <summary>
	/// Hole corners, named like the wall corners.
	/// </summary>
	public const int TILE_HOLE_CORNER_RIGHT_DOWN	= 34;
	public const int TILE_HOLE_CORNER_DOWN_LEFT		= 35;
	public const int TILE_HOLE_CORNER_LEFT_UP		= 36;
	public const int TILE_HOLE_CORNER_UP_RIGHT		= 37;
	
	public const int TILE_HOLE_DOUBLE_UP_DOWN		= 38;
	public const int TILE_HOLE_DOUBLE_RIGHT_LEFT	= 39;
	
	/// <summary>
	/// Holes open on three sides, plus the four-sided quad.
	/// </summary>
	public const int TILE_HOLE_TRIPLE_N_E_S			= 40;
	public const int TILE_HOLE_TRIPLE_W_N_E			= 41;
	public const int TILE_HOLE_TRIPLE_S_W_N			= 42;
	public const int TILE_HOLE_TRIPLE_E_S_W			= 43;
	public const int TILE_HOLE_QUAD					= 44;
	
	/// <summary>
	/// The last hole id that IsNotHole rejects; it is not walkable either.
	/// </summary>
	public const int TILE_HOLE_FLOOR				= 45;
	
	/// <summary>
	/// Walls beside a hole, from here on, count as not being holes.
	/// </summary>
	public const int TILE_WALL_HOLE_UP			= 46;
	public const int TILE_WALL_HOLE_DOWN		= 47;
	public const int TILE_WALL_HOLE_LEFT		= 48;
	public const int TILE_WALL_HOLE_RIGHT		= 49;
	
	/// <summary>
	/// Blank rooms are walkable.
	/// </summary>
	public const int TILE_ROOM_BLANK				= 50;
	
	/// <summary>
	/// No constant uses 52 here, so a tile with that id is not empty, not walkable and not a hole.
	/// </summary>
	public const int TILE_ROOM_2X2SQUARE			= 51;
	
	/// <summary>
	/// Safe rooms are walkable.
	/// </summary>
	public const int TILE_ROOM_SAFE					= 53;
	
	/// <summary>
	/// Both boss room ids are walkable, unlike the next-level id.
	/// </summary>
	public const int TILE_BOSS_ROOM_ENTRANCE		= 54;
	
	/// <summary>
	/// Not in the walkable list, so the next-level tile is neither walkable nor a hole.
	/// </summary>
	public const int TILE_DUNGEON_NEXTLEVEL			= 55;
	
	public const int TILE_BOSS_ROOM_EXIT			= 56;
	
	/// <summary>
	/// Also absent from the walkable list.
	/// </summary>
	public const int TILE_DUNGEON_COLLIDER			= 57;
	
	/// <summary>
	/// Pillar pairs along one side, named by the two corners they fill.
	/// </summary>
	public const int TILE_WALL_PILLAR_DOUBLE_FORWARD_SE_SW	= 58;
	public const int TILE_WALL_PILLAR_DOUBLE_FORWARD_NE_SE	= 59;
	public const int TILE_WALL_PILLAR_DOUBLE_FORWARD_NW_NE	= 60;
	public const int TILE_WALL_PILLAR_DOUBLE_FORWARD_SW_NW	= 61;
	
	/// <summary>
	/// The hole-side variants from here up to 87 mirror the plain wall and pillar ids; IsNotHole
	/// accepts all of them.
	/// </summary>
	public const int TILE_WALL_CORNER_HOLE_RIGHT_DOWN	= 62;
	public const int TILE_WALL_CORNER_HOLE_DOWN_LEFT	= 63;
	public const int TILE_WALL_CORNER_HOLE_LEFT_UP		= 64;
	public const int TILE_WALL_CORNER_HOLE_UP_RIGHT		= 65;
	
	public const int TILE_WALL_DOUBLE_HOLE_UP_DOWN		= 66;
	public const int TILE_WALL_DOUBLE_HOLE_RIGHT_LEFT	= 67;
	
	public const int TILE_WALL_HOLE_N_E_S			= 68;
	public const int TILE_WALL_HOLE_W_N_E			= 69;
	public const int TILE_WALL_HOLE_S_W_N			= 70;
	public const int TILE_WALL_HOLE_E_S_W			= 71;
	public const int TILE_WALL_HOLE_QUAD			= 72;
	
	public const int TILE_WALL_PILLAR_HOLE_SOUTH_EAST	= 73;
	public const int TILE_WALL_PILLAR_HOLE_SOUTH_WEST	= 74;
	public const int TILE_WALL_PILLAR_HOLE_NORTH_WEST	= 75;
	public const int TILE_WALL_PILLAR_HOLE_NORTH_EAST	= 76;
	
	public const int TILE_WALL_PILLAR_DOUBLE_HOLE_SE_NW			= 77;
	public const int TILE_WALL_PILLAR_DOUBLE_HOLE_SW_NE			= 78;
	public const int TILE_WALL_PILLAR_TRIPLE_HOLE_SE_SW_NW		= 79;
	public const int TILE_WALL_PILLAR_TRIPLE_HOLE_SW_NW_NE		= 80;
	public const int TILE_WALL_PILLAR_TRIPLE_HOLE_NW_NE_SE		= 81;
	public const int TILE_WALL_PILLAR_TRIPLE_HOLE_NE_SE_SW		= 82;
	public const int TILE_WALL_PILLAR_QUAD_HOLE					= 83;
	
	public const int TILE_WALL_PILLAR_DOUBLE_FORWARD_HOLE_SE_SW	= 84;
	public const int TILE_WALL_PILLAR_DOUBLE_FORWARD_HOLE_NE_SE	= 85;
	public const int TILE_WALL_PILLAR_DOUBLE_FORWARD_HOLE_NW_NE	= 86;
	public const int TILE_WALL_PILLAR_DOUBLE_FORWARD_HOLE_SW_NW	= 87;
	
	/// <summary>
	/// Back walls with one pillar, grouped by wall side and pillar side.
	/// </summary>
	public const int TILE_WALL_BACK_SINGLE_UP_PILLAR_UP		= 88;
	public const int TILE_WALL_BACK_SINGLE_UP_PILLAR_DOWN	= 89;
	public const int TILE_WALL_BACK_SINGLE_UP_PILLAR_LEFT	= 90;
	public const int TILE_WALL_BACK_SINGLE_UP_PILLAR_RIGHT	= 91;
	
	public const int TILE_WALL_BACK_SINGLE_DOWN_PILLAR_UP		= 92;
	public const int TILE_WALL_BACK_SINGLE_DOWN_PILLAR_DOWN	= 93;
	public const int TILE_WALL_BACK_SINGLE_DOWN_PILLAR_LEFT	= 94;
	public const int TILE_WALL_BACK_SINGLE_DOWN_PILLAR_RIGHT	= 95;

	/// <summary>
	/// Back walls with two pillars, one id per side.
	/// </summary>
	public const int TILE_WALL_BACK_DOUBLE_PILLAR_UP		= 96;
	public const int TILE_WALL_BACK_DOUBLE_PILLAR_DOWN		= 97;
	public const int TILE_WALL_BACK_DOUBLE_PILLAR_LEFT		= 98;
	public const int TILE_WALL_BACK_DOUBLE_PILLAR_RIGHT	= 99;
	
	/// <summary>
	/// Back corners with a single pillar.
	/// </summary>
	public const int TILE_WALL_CORNER_BACK_SINGLE_PILLAR_UP		= 100;
	public const int TILE_WALL_CORNER_BACK_SINGLE_PILLAR_DOWN	= 101;
	public const int TILE_WALL_CORNER_BACK_SINGLE_PILLAR_LEFT	= 102;
	public const int TILE_WALL_CORNER_BACK_SINGLE_PILLAR_RIGHT	= 103;

	/// <summary>
	/// The hole-side counterparts of the back-wall ids, ending at 119, the highest defined id.
	/// </summary>
	public const int TILE_WALL_HOLE_BACK_SINGLE_UP_PILLAR_UP	= 104;
	public const int TILE_WALL_HOLE_BACK_SINGLE_UP_PILLAR_DOWN	= 105;
	public const int TILE_WALL_HOLE_BACK_SINGLE_UP_PILLAR_LEFT	= 106;
	public const int TILE_WALL_HOLE_BACK_SINGLE_UP_PILLAR_RIGHT	= 107;

	public const int TILE_WALL_HOLE_BACK_SINGLE_DOWN_PILLAR_UP		= 108;
	public const int TILE_WALL_HOLE_BACK_SINGLE_DOWN_PILLAR_DOWN	= 109;
	public const int TILE_WALL_HOLE_BACK_SINGLE_DOWN_PILLAR_LEFT	= 110;
	public const int TILE_WALL_HOLE_BACK_SINGLE_DOWN_PILLAR_RIGHT	= 111;

	public const int TILE_WALL_HOLE_BACK_DOUBLE_PILLAR_UP		= 112;
	public const int TILE_WALL_HOLE_BACK_DOUBLE_PILLAR_DOWN		= 113;
	public const int TILE_WALL_HOLE_BACK_DOUBLE_PILLAR_LEFT		= 114;
	public const int TILE_WALL_HOLE_BACK_DOUBLE_PILLAR_RIGHT	= 115;

	public const int TILE_WALL_HOLE_CORNER_BACK_SINGLE_PILLAR_UP	= 116;
	public const int TILE_WALL_HOLE_CORNER_BACK_SINGLE_PILLAR_DOWN	= 117;
	public const int TILE_WALL_HOLE_CORNER_BACK_SINGLE_PILLAR_LEFT	= 118;
	public const int TILE_WALL_HOLE_CORNER_BACK_SINGLE_PILLAR_RIGHT	= 119;
	
	
	/// <summary>
	/// The only state the properties read; nothing limits it to the defined constants.
	/// </summary>
	public int id;
	
	public Tile(int _id)
	{
		id = _id;	
	}
	
	public bool IsEmpty
	{
		get
		{
			// Only 0 counts as empty; any unlisted id is treated as non-empty.
			if(id == TILE_EMPTY)
				return true;
			else 
				return false;
		}
	} 
	
	public bool IsWalkable
	{
		get
		{
			// Eight ids count. For example, TILE_CORRIDOR (28) is walkable, while TILE_HOLE_FLOOR
			// (45) and TILE_DUNGEON_NEXTLEVEL (55) are not.
			if( id == TILE_ROOM ||
				id == TILE_ROOM_SAFE ||
				id == TILE_CORRIDOR ||
				id == TILE_ROOM_SPECIAL ||
				id == TILE_ROOM_BLANK ||
				id == TILE_ROOM_2X2SQUARE ||
				id == TILE_BOSS_ROOM_ENTRANCE ||
				id == TILE_BOSS_ROOM_EXIT)
				return true;
			else
				return false;
		}
	}
	
	public bool IsNotHole
	{
		get
		{
			// Lists all sixteen ids from 30 through 45, in mixed order. For example, 45 gives
			// false, while 46, a wall beside a hole, gives true.
			if( id != TILE_HOLE_CORNER_DOWN_LEFT &&
				id != TILE_HOLE_CORNER_LEFT_UP &&
				id != TILE_HOLE_CORNER_RIGHT_DOWN &&
				id != TILE_HOLE_CORNER_UP_RIGHT &&
				id != TILE_HOLE_DOUBLE_RIGHT_LEFT &&
				id != TILE_HOLE_DOUBLE_UP_DOWN &&
				id != TILE_HOLE_DOWN &&
				id != TILE_HOLE_TRIPLE_E_S_W &&
				id != TILE_HOLE_LEFT &&
				id != TILE_HOLE_TRIPLE_N_E_S &&
				id != TILE_HOLE_QUAD &&
				id != TILE_HOLE_RIGHT &&
				id != TILE_HOLE_TRIPLE_S_W_N &&
				id != TILE_HOLE_UP &&
				id != TILE_HOLE_FLOOR &&
				id != TILE_HOLE_TRIPLE_W_N_E )
				return true;
			else
				return false;
		}
	}
	
}
