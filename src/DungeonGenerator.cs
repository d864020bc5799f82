using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the floor of a dungeon scene: the tile grid (generated, taken from a PremadeDungeon on
/// the same object, or the boss floor when there is a boss), its tile prefabs, the next-level
/// door, the special room, the enemies or the boss, and the player. Tiles are indexed [row, column]
/// = [y, x]; tile (x, y) sits at world (x * TILE_SIZE, 0, y * TILE_SIZE), and north is +y (world
/// +z).
/// </summary>
public class DungeonGenerator : MonoSingleton<DungeonGenerator> {
	public float TILE_SIZE = 4;

	// Map size in tiles, the smallest side of a quadtree leaf, and the room sizes.
	public int mapWidth = 56;
	public int mapHeight = 56;
	public int minAreaSize = 10;
	public int minRoomSize = 4;
	public int maxRoomSize = 9;
	/// <summary>
	/// Corridors are 1 to this many tiles wide (at most 3, the widest special-room door).
	/// </summary>
	public int maxCorridorWidth = 3;
	/// <summary>
	/// Chance out of 100 that a room gets a 2x2 floor piece, when the tileset has floor2x2.
	/// </summary>
	public float chanceOf2x2Floor = 30f;

	public DungeonTileset tileset;
	public GameObject playerPrefab;
	/// <summary>
	/// SpecialRoomBehaviour prefabs; one of them is placed in a dead-end room when this is not
	/// empty.
	/// </summary>
	public GameObject[] specialRooms;
	/// <summary>
	/// The boss of a boss floor; when set, the floor is the start room and the boss room.
	/// </summary>
	public GameObject bossPrefab;
	public int bossRoomSize = 7;
	public int bossCorridorLength = 3;

	/// <summary>
	/// The PremadeDungeon layout, first string = top (northmost) row: ' ' empty, '.' room, ','
	/// corridor, 'o' hole, 'S' start, 'N' next-level door (GameTutorialHandler places it),
	/// 'F'/'G'/'D' the step 5, 9 and 14 doors (on corridor tiles), 'P' trap chest, 'C' cabinet, 'a'
	/// to 'j' the step triggers 80 to 89, 'r' a monster, 'E' an elite monster. Walls are added
	/// around.
	/// </summary>
	public string[] premadeMap = {
		"                                      ",
		"                                      ",
		"                                N     ",
		"           .......           .......  ",
		"           ..r.r..   ...P.   .......  ",
		"           .......   .....   .......  ",
		" ,,,,,,,e,,.f.r.r.Gg,.h...Di,.j..E..  ",
		"     ,     .......   .....   .......  ",
		"     d     ..r.r..   .....   .......  ",
		"     F     .......           .......  ",
		"  .......                             ",
		"  .r...r.                             ",
		"  .......                             ",
		"  .......                             ",
		"  ...c...                             ",
		"     ,                                ",
		"  o.....o                             ",
		"  ...oo..                             ",
		"  oo.....                             ",
		"  ....ooo                             ",
		"  ..b....                             ",
		"    ,                                 ",
		"    ,                                 ",
		"    ,                                 ",
		"  ..a..                               ",
		"  .....                               ",
		"  .....                               ",
		"  ..S..                               ",
		"  ....C                               ",
		"                                      ",
		"                                      "
	};

	// Overlay codes that only the generator reads (GameTutorialHandler ignores them).
	const int OVERLAY_MONSTER = 90;
	const int OVERLAY_ELITE = 91;

	/// <summary>
	/// Runtime only: a two-dimensional array is not serialized.
	/// </summary>
	[System.NonSerialized] public Tile[,] tiles;
	[HideInInspector] public List<Room> rooms = new List<Room>();

	private Transform playerHolder;
	/// <summary>
	/// The persistent "_PlayerHolder" object that holds the player; found or created on first use.
	/// </summary>
	public Transform PlayerHolder {
		get {
			if(playerHolder == null) {
				GameObject holder = GameObject.Find("_PlayerHolder");
				if(holder == null)
					holder = new GameObject("_PlayerHolder");
				DontDestroyOnLoad(holder);
				playerHolder = holder.transform;
			}
			return playerHolder;
		}
	}

	private PremadeDungeon premade;
	private byte[,] turns;	// quarter turns (yaw 90 each) of each tile's prefab
	private int startRow, startCol;
	private Room startRoom, specialRoom, bossRoom;
	private GameObject specialPrefab;
	private int specialSide, specialFirst, specialWidth;
	private Transform container;

	// Direction d: 0 N, 1 E, 2 S, 3 W. Diagonal d lies between directions d and d + 1: NE, SE, SW, NW.
	static readonly int[] dRow = {1, 0, -1, 0}, dCol = {0, 1, 0, -1};
	static readonly int[] diagRow = {1, -1, -1, 1}, diagCol = {1, 1, -1, -1};

	// Shapes of a 4-bit side mask at turn 0 (bit d = side d): one, two adjacent, two opposite,
	// three and four sides. The id tables give each shape's id for turns 0 to 3.
	static readonly int[] shapes = {1, 3, 5, 7, 15};
	static readonly int[,] wallIds = {
		{Tile.TILE_WALL_UP, Tile.TILE_WALL_RIGHT, Tile.TILE_WALL_DOWN, Tile.TILE_WALL_LEFT},
		{Tile.TILE_WALL_CORNER_UP_RIGHT, Tile.TILE_WALL_CORNER_RIGHT_DOWN, Tile.TILE_WALL_CORNER_DOWN_LEFT, Tile.TILE_WALL_CORNER_LEFT_UP},
		{Tile.TILE_WALL_DOUBLE_UP_DOWN, Tile.TILE_WALL_DOUBLE_RIGHT_LEFT, Tile.TILE_WALL_DOUBLE_UP_DOWN, Tile.TILE_WALL_DOUBLE_RIGHT_LEFT},
		{Tile.TILE_WALL_N_E_S, Tile.TILE_WALL_E_S_W, Tile.TILE_WALL_S_W_N, Tile.TILE_WALL_W_N_E},
		{Tile.TILE_WALL_QUAD, Tile.TILE_WALL_QUAD, Tile.TILE_WALL_QUAD, Tile.TILE_WALL_QUAD}};
	static readonly int[,] pillarIds = {
		{Tile.TILE_WALL_PILLAR_NORTH_EAST, Tile.TILE_WALL_PILLAR_SOUTH_EAST, Tile.TILE_WALL_PILLAR_SOUTH_WEST, Tile.TILE_WALL_PILLAR_NORTH_WEST},
		{Tile.TILE_WALL_PILLAR_DOUBLE_FORWARD_NE_SE, Tile.TILE_WALL_PILLAR_DOUBLE_FORWARD_SE_SW, Tile.TILE_WALL_PILLAR_DOUBLE_FORWARD_SW_NW, Tile.TILE_WALL_PILLAR_DOUBLE_FORWARD_NW_NE},
		{Tile.TILE_WALL_PILLAR_DOUBLE_SW_NE, Tile.TILE_WALL_PILLAR_DOUBLE_SE_NW, Tile.TILE_WALL_PILLAR_DOUBLE_SW_NE, Tile.TILE_WALL_PILLAR_DOUBLE_SE_NW},
		{Tile.TILE_WALL_PILLAR_TRIPLE_NE_SE_SW, Tile.TILE_WALL_PILLAR_TRIPLE_SE_SW_NW, Tile.TILE_WALL_PILLAR_TRIPLE_SW_NW_NE, Tile.TILE_WALL_PILLAR_TRIPLE_NW_NE_SE},
		{Tile.TILE_WALL_PILLAR_QUAD, Tile.TILE_WALL_PILLAR_QUAD, Tile.TILE_WALL_PILLAR_QUAD, Tile.TILE_WALL_PILLAR_QUAD}};
	static readonly int[,] holeIds = {
		{Tile.TILE_HOLE_UP, Tile.TILE_HOLE_RIGHT, Tile.TILE_HOLE_DOWN, Tile.TILE_HOLE_LEFT},
		{Tile.TILE_HOLE_CORNER_UP_RIGHT, Tile.TILE_HOLE_CORNER_RIGHT_DOWN, Tile.TILE_HOLE_CORNER_DOWN_LEFT, Tile.TILE_HOLE_CORNER_LEFT_UP},
		{Tile.TILE_HOLE_DOUBLE_UP_DOWN, Tile.TILE_HOLE_DOUBLE_RIGHT_LEFT, Tile.TILE_HOLE_DOUBLE_UP_DOWN, Tile.TILE_HOLE_DOUBLE_RIGHT_LEFT},
		{Tile.TILE_HOLE_TRIPLE_N_E_S, Tile.TILE_HOLE_TRIPLE_E_S_W, Tile.TILE_HOLE_TRIPLE_S_W_N, Tile.TILE_HOLE_TRIPLE_W_N_E},
		{Tile.TILE_HOLE_QUAD, Tile.TILE_HOLE_QUAD, Tile.TILE_HOLE_QUAD, Tile.TILE_HOLE_QUAD}};
	// The UP/DOWN/LEFT/RIGHT ids that follow one another in Tile, by the side they face (N, E, S, W).
	static readonly int[] sideOffset = {0, 3, 1, 2};

	/// <summary>
	/// The grid is made here, so that PremadeDungeon is filled before any Start reads it; the
	/// other objects are placed in Start, once every object of the scene is awake. The player is
	/// placed here, after the rest of the scene (this object comes last), so that it is there for
	/// OnLevelWasLoaded, which fills the HUD's health (PlayerHealthHandler) before the HUD starts.
	/// </summary>
	void Awake() {
		premade = GetComponent<PremadeDungeon>();
		if(premade != null)
			LoadPremade();
		else if(bossPrefab != null)
			GenerateBossFloor();
		else
			Generate();
		PlacePlayer();
	}

	void Start() {
		container = new GameObject("_Dungeon").transform;
		PlaceTiles();

		if(premade != null) {
			SpawnPremadeMonsters();
			return;
		}

		// Facing the entrance, in the middle of its room.
		if(bossRoom != null) {
			XY center = XY.Round(bossRoom.boundary.center);
			GameObject boss = (GameObject)Instantiate(bossPrefab, TilePosition((int)center.y, (int)center.x) + Vector3.up, Quaternion.Euler(0f, 180f, 0f));
			boss.transform.parent = container;
			return;
		}

		if(specialRoom != null)
			PlaceSpecialRoom();

		EnemyGenerator.Instance.SpawnRoomEnemies();
		for(int row = 0; row < mapHeight; row++) {
			for(int col = 0; col < mapWidth; col++) {
				if(tiles[row, col].id == Tile.TILE_CORRIDOR)
					EnemyGenerator.Instance.SpawnCorridorEnemy(TilePosition(row, col));
			}
		}
	}

	#region Grid

	/// <summary>
	/// Splits the map into leaves with one room each, links the rooms into a tree of corridors,
	/// then picks the start, the room of the next-level door (the farthest from the start) and a
	/// dead-end special room.
	/// </summary>
	void Generate() {
		NewGrid(mapHeight, mapWidth);
		rooms = new List<Room>();

		QuadTree root = new QuadTree(AABB.FromTiles(0, 0, mapWidth - 1, mapHeight - 1));
		root.Split(minAreaSize);
		MakeRooms(root);

		startRoom = rooms[Random.Range(0, rooms.Count)];
		startRoom.isStartPoint = true;
		XY startCenter = XY.Round(startRoom.boundary.center);
		startRow = (int)startCenter.y;
		startCol = (int)startCenter.x;

		Room endRoom = startRoom;
		for(int i = 0; i < rooms.Count; i++) {
			if(XY.Distance(rooms[i].boundary.center, startCenter) > XY.Distance(endRoom.boundary.center, startCenter))
				endRoom = rooms[i];
		}
		endRoom.isEndPoint = true;

		if(specialRooms != null && specialRooms.Length > 0 && rooms.Count >= 3)
			ChooseSpecialRoom(endRoom);

		for(int i = 0; i < rooms.Count; i++) {
			if(rooms[i] == startRoom)
				SetRoomTiles(rooms[i], Tile.TILE_ROOM_SAFE);
			else if(rooms[i] != specialRoom && tileset.floor2x2.Length > 0 && Random.Range(0f, 100f) < chanceOf2x2Floor)
				Add2x2Floor(rooms[i]);
		}
		PlaceNextLevelDoor(endRoom);

		ShapeTiles();
	}

	/// <summary>
	/// The start room; north of it a corridor to the boss room's entrance door (the middle of its
	/// south wall); and behind the exit door in the middle of its north wall, the next-level door.
	/// Only the boss lives here, so that its death opens the exit (BossDoorExitBehavior).
	/// </summary>
	void GenerateBossFloor() {
		int half = minRoomSize / 2, col = 1 + bossRoomSize / 2;
		int entrance = 2 * half + 2 + bossCorridorLength, exit = entrance + bossRoomSize + 1;
		NewGrid(exit + 3, bossRoomSize + 2);

		startRoom = new Room(AABB.FromTiles(col - half, 1, col + half, 1 + 2 * half));
		startRoom.isStartPoint = true;
		bossRoom = new Room(AABB.FromTiles(1, entrance + 1, bossRoomSize, entrance + bossRoomSize));
		bossRoom.isEndPoint = true;
		rooms = new List<Room> {startRoom, bossRoom};
		startRow = 1 + half;
		startCol = col;

		SetRoomTiles(startRoom, Tile.TILE_ROOM_SAFE);
		SetRoomTiles(bossRoom, Tile.TILE_ROOM);
		DigRect(col, 2 + 2 * half, col, entrance - 1);
		tiles[entrance, col].id = Tile.TILE_BOSS_ROOM_ENTRANCE;
		tiles[exit, col].id = Tile.TILE_BOSS_ROOM_EXIT;
		tiles[exit + 1, col].id = Tile.TILE_DUNGEON_NEXTLEVEL;

		ShapeTiles();
	}

	void NewGrid(int height, int width) {
		mapHeight = height;
		mapWidth = width;
		tiles = new Tile[height, width];
		turns = new byte[height, width];
		for(int row = 0; row < height; row++)
			for(int col = 0; col < width; col++)
				tiles[row, col] = new Tile(Tile.TILE_EMPTY);
	}

	/// <summary>
	/// Makes a room in each leaf, one tile clear of the leaf's edges so walls fit between rooms,
	/// and joins the four parts of each node by corridors between their nearest rooms.
	/// </summary>
	void MakeRooms(QuadTree node) {
		if(node.children == null) {
			int left = node.boundary.LeftTile() + 1, right = node.boundary.RightTile() - 1;
			int bottom = node.boundary.BottomTile() + 1, top = node.boundary.TopTile() - 1;
			int width = Mathf.Min(Random.Range(minRoomSize, maxRoomSize + 1), right - left + 1);
			int height = Mathf.Min(Random.Range(minRoomSize, maxRoomSize + 1), top - bottom + 1);
			int x = Random.Range(left, right - width + 2);
			int y = Random.Range(bottom, top - height + 2);

			Room room = new Room(AABB.FromTiles(x, y, x + width - 1, y + height - 1), node);
			rooms.Add(room);
			SetRoomTiles(room, Tile.TILE_ROOM);
			return;
		}

		for(int i = 0; i < node.children.Length; i++)
			MakeRooms(node.children[i]);
		for(int i = 1; i < node.children.Length; i++)
			Connect(node.children[i - 1], node.children[i]);
	}

	void Connect(QuadTree a, QuadTree b) {
		List<Room> roomsA = new List<Room>(), roomsB = new List<Room>();
		a.GetRooms(roomsA);
		b.GetRooms(roomsB);

		Room bestA = roomsA[0], bestB = roomsB[0];
		for(int i = 0; i < roomsA.Count; i++) {
			for(int j = 0; j < roomsB.Count; j++) {
				if(XY.Distance(roomsA[i].boundary.center, roomsB[j].boundary.center) < XY.Distance(bestA.boundary.center, bestB.boundary.center)) {
					bestA = roomsA[i];
					bestB = roomsB[j];
				}
			}
		}
		DigCorridor(bestA, bestB);
	}

	/// <summary>
	/// An L-shaped corridor, w tiles wide, from inside room a to inside room b; it only turns empty
	/// tiles into corridor, so rooms it crosses keep their floor.
	/// </summary>
	void DigCorridor(Room a, Room b) {
		int w = Mathf.Min(Random.Range(1, Mathf.Min(maxCorridorWidth, 3) + 1), Mathf.Min(Span(a), Span(b)));
		int ax = Random.Range(a.boundary.LeftTile(), a.boundary.RightTile() - w + 2);
		int ay = Random.Range(a.boundary.BottomTile(), a.boundary.TopTile() - w + 2);
		int bx = Random.Range(b.boundary.LeftTile(), b.boundary.RightTile() - w + 2);
		int by = Random.Range(b.boundary.BottomTile(), b.boundary.TopTile() - w + 2);

		if(Random.Range(0, 2) == 0) {
			DigRect(Mathf.Min(ax, bx), ay, Mathf.Max(ax, bx) + w - 1, ay + w - 1);
			DigRect(bx, Mathf.Min(ay, by), bx + w - 1, Mathf.Max(ay, by) + w - 1);
		} else {
			DigRect(ax, Mathf.Min(ay, by), ax + w - 1, Mathf.Max(ay, by) + w - 1);
			DigRect(Mathf.Min(ax, bx), by, Mathf.Max(ax, bx) + w - 1, by + w - 1);
		}
	}

	static int Span(Room r) {
		return Mathf.Min(r.boundary.RightTile() - r.boundary.LeftTile(), r.boundary.TopTile() - r.boundary.BottomTile()) + 1;
	}

	void DigRect(int left, int bottom, int right, int top) {
		for(int row = bottom; row <= top; row++)
			for(int col = left; col <= right; col++)
				if(tiles[row, col].IsEmpty)
					tiles[row, col].id = Tile.TILE_CORRIDOR;
	}

	void SetRoomTiles(Room r, int id) {
		for(int row = r.boundary.BottomTile(); row <= r.boundary.TopTile(); row++)
			for(int col = r.boundary.LeftTile(); col <= r.boundary.RightTile(); col++)
				tiles[row, col].id = id;
	}

	/// <summary>
	/// The tiles just outside side d of the room (row, col of the i-th one, from south or west).
	/// </summary>
	static void EdgeTile(Room r, int side, int i, out int row, out int col) {
		row = side == 0 ? r.boundary.TopTile() + 1 : side == 2 ? r.boundary.BottomTile() - 1 : r.boundary.BottomTile() + i;
		col = side == 1 ? r.boundary.RightTile() + 1 : side == 3 ? r.boundary.LeftTile() - 1 : r.boundary.LeftTile() + i;
	}

	static int EdgeLength(Room r, int side) {
		return side % 2 == 0 ? r.boundary.RightTile() - r.boundary.LeftTile() + 1 : r.boundary.TopTile() - r.boundary.BottomTile() + 1;
	}

	/// <summary>
	/// Picks, among the rooms other than the start and the end, one whose walls have a single
	/// opening of 1 to 3 tiles, so one door closes it; then lays its special floor, and for a hole
	/// maze a path of floor from the door to the prize corner with holes around it.
	/// </summary>
	void ChooseSpecialRoom(Room endRoom) {
		List<Room> candidates = new List<Room>();
		for(int i = 0; i < rooms.Count; i++) {
			if(rooms[i] == startRoom || rooms[i] == endRoom)
				continue;

			int openings = 0;
			for(int side = 0; side < 4; side++) {
				int length = EdgeLength(rooms[i], side), run = 0;
				for(int j = 0; j <= length; j++) {
					int row, col;
					EdgeTile(rooms[i], side, j, out row, out col);
					if(j < length && !tiles[row, col].IsEmpty) {
						run++;
					} else if(run > 0) {
						openings++;
						if(run > 3)
							openings += 10;
						run = 0;
					}
				}
			}
			if(openings == 1)
				candidates.Add(rooms[i]);
		}
		if(candidates.Count == 0)
			return;

		specialRoom = candidates[Random.Range(0, candidates.Count)];
		specialRoom.isSpecial = true;
		specialPrefab = specialRooms[Random.Range(0, specialRooms.Length)];

		for(int side = 0; side < 4; side++) {
			for(int j = 0; j < EdgeLength(specialRoom, side); j++) {
				int row, col;
				EdgeTile(specialRoom, side, j, out row, out col);
				if(!tiles[row, col].IsEmpty) {
					if(specialWidth == 0) {
						specialSide = side;
						specialFirst = j;
					}
					specialWidth++;
				}
			}
		}

		bool isMaze = specialPrefab.GetComponent<GenericHoleMaze>() != null;
		SetRoomTiles(specialRoom, isMaze ? Tile.TILE_HOLE_FLOOR : Tile.TILE_ROOM_SPECIAL);
		if(!isMaze)
			return;

		// Floor just inside the door, then a path from its middle that steps towards the prize.
		int doorRow, doorCol;
		for(int j = specialFirst; j < specialFirst + specialWidth; j++) {
			EdgeTile(specialRoom, specialSide, j, out doorRow, out doorCol);
			tiles[doorRow - dRow[specialSide], doorCol - dCol[specialSide]].id = Tile.TILE_ROOM_SPECIAL;
		}
		EdgeTile(specialRoom, specialSide, specialFirst + specialWidth / 2, out doorRow, out doorCol);
		doorRow -= dRow[specialSide];
		doorCol -= dCol[specialSide];
		int prizeRow, prizeCol;
		PrizeTile(out prizeRow, out prizeCol);
		while(doorRow != prizeRow || doorCol != prizeCol) {
			if(doorCol == prizeCol || (doorRow != prizeRow && Random.Range(0, 2) == 0))
				doorRow += doorRow < prizeRow ? 1 : -1;
			else
				doorCol += doorCol < prizeCol ? 1 : -1;
			tiles[doorRow, doorCol].id = Tile.TILE_ROOM_SPECIAL;
		}
	}

	/// <summary>
	/// The corner of the special room across from its door: a north door puts the prize in the
	/// south-west corner, east in the north-west, south in the north-east, west in the south-east.
	/// The chest throws its prize the way PrizeSide turns it (0 NW, 1 NE, 2 SE, 3 SW on the screen:
	/// world west, north, east, south), so each corner gets the side that throws towards the door.
	/// </summary>
	int PrizeTile(out int row, out int col) {
		int prizeSide = (specialSide + 1) % 4;
		row = prizeSide < 2 ? specialRoom.boundary.BottomTile() : specialRoom.boundary.TopTile();
		col = prizeSide == 1 || prizeSide == 2 ? specialRoom.boundary.LeftTile() : specialRoom.boundary.RightTile();
		return prizeSide;
	}

	/// <summary>
	/// A 2x2 floor piece: its south-west tile holds TILE_ROOM_2X2SQUARE and the other three are
	/// blank walkable tiles that get no prefab.
	/// </summary>
	void Add2x2Floor(Room r) {
		int col = Random.Range(r.boundary.LeftTile(), r.boundary.RightTile());
		int row = Random.Range(r.boundary.BottomTile(), r.boundary.TopTile());
		tiles[row, col].id = Tile.TILE_ROOM_2X2SQUARE;
		tiles[row, col + 1].id = Tile.TILE_ROOM_BLANK;
		tiles[row + 1, col].id = Tile.TILE_ROOM_BLANK;
		tiles[row + 1, col + 1].id = Tile.TILE_ROOM_BLANK;
	}

	/// <summary>
	/// The door goes into a wall of the room, preferably the north one, at the closed tile nearest
	/// the middle of that wall; its turn is the side it is on.
	/// </summary>
	void PlaceNextLevelDoor(Room r) {
		for(int side = 0; side < 4; side++) {
			int length = EdgeLength(r, side);
			for(int k = 0; k < length; k++) {
				int j = length / 2 + (k % 2 == 0 ? k / 2 : -(k + 1) / 2);
				int row, col;
				EdgeTile(r, side, j, out row, out col);
				if(j >= 0 && j < length && tiles[row, col].IsEmpty) {
					tiles[row, col].id = Tile.TILE_DUNGEON_NEXTLEVEL;
					turns[row, col] = (byte)side;
					return;
				}
			}
		}
	}

	bool IsOpen(int row, int col) {
		if(row < 0 || col < 0 || row >= mapHeight || col >= mapWidth)
			return false;
		return tiles[row, col].IsWalkable || !tiles[row, col].IsNotHole;
	}

	bool IsHole(int row, int col) {
		return row >= 0 && col >= 0 && row < mapHeight && col < mapWidth && !tiles[row, col].IsNotHole;
	}

	/// <summary>
	/// Which of the 5 shapes of a side mask it is, and how many quarter turns from turn 0.
	/// </summary>
	static int Shape(int mask, out int turn) {
		for(int s = 0; s < shapes.Length; s++) {
			for(turn = 0; turn < 4; turn++) {
				if((((shapes[s] << turn) | (shapes[s] >> (4 - turn))) & 15) == mask)
					return s;
			}
		}
		turn = 0;
		return -1;
	}

	/// <summary>
	/// Gives every hole its id from the sides where ground is, and turns every empty tile that
	/// touches floor or hole (diagonals included) into a wall: ids name the sides that face
	/// floor; a corner facing nothing but a diagonal is a pillar; a wall or corner with floor
	/// also behind a corner gets the BACK pillar ids (for a wall facing side d, "UP" is diagonal
	/// d + 1 and "DOWN" diagonal d + 2); and a wall that faces a hole the matching HOLE id.
	/// </summary>
	void ShapeTiles() {
		int turn;
		for(int row = 0; row < mapHeight; row++) {
			for(int col = 0; col < mapWidth; col++) {
				if(IsHole(row, col)) {
					int ground = 0;
					for(int d = 0; d < 4; d++)
						if(!IsHole(row + dRow[d], col + dCol[d]))
							ground |= 1 << d;
					int s = Shape(ground, out turn);
					tiles[row, col].id = s < 0 ? Tile.TILE_HOLE_FLOOR : holeIds[s, turn];
					turns[row, col] = (byte)turn;
					continue;
				}
				if(!tiles[row, col].IsEmpty)
					continue;

				int sides = 0, corners = 0;
				bool nextToHole = false;
				for(int d = 0; d < 4; d++) {
					if(IsOpen(row + dRow[d], col + dCol[d])) {
						sides |= 1 << d;
						nextToHole |= IsHole(row + dRow[d], col + dCol[d]);
					}
				}
				for(int d = 0; d < 4; d++) {
					if((sides & (1 << d)) == 0 && (sides & (1 << ((d + 1) % 4))) == 0 && IsOpen(row + diagRow[d], col + diagCol[d])) {
						corners |= 1 << d;
						nextToHole |= IsHole(row + diagRow[d], col + diagCol[d]);
					}
				}
				if(sides == 0 && corners == 0)
					continue;

				int id;
				if(sides == 0) {
					int s = Shape(corners, out turn);
					id = pillarIds[s, turn];
				} else {
					int s = Shape(sides, out turn);
					id = wallIds[s, turn];
					bool up = (corners & (1 << ((turn + 1) % 4))) != 0;
					bool down = (corners & (1 << ((turn + 2) % 4))) != 0;
					if(s == 0 && (up || down))
						id = (up && down ? Tile.TILE_WALL_BACK_DOUBLE_PILLAR_UP : up ? Tile.TILE_WALL_BACK_SINGLE_UP_PILLAR_UP : Tile.TILE_WALL_BACK_SINGLE_DOWN_PILLAR_UP) + sideOffset[turn];
					else if(s == 1 && down)
						id = Tile.TILE_WALL_CORNER_BACK_SINGLE_PILLAR_UP + sideOffset[turn];
				}
				tiles[row, col].id = nextToHole ? HoleWall(id) : id;
				turns[row, col] = (byte)turn;
			}
		}
	}

	/// <summary>
	/// The next-to-hole twin of a wall id (the twins keep the order of the plain ids).
	/// </summary>
	static int HoleWall(int id) {
		if(id <= Tile.TILE_WALL_RIGHT) return id + Tile.TILE_WALL_HOLE_UP - Tile.TILE_WALL_UP;
		if(id <= Tile.TILE_WALL_QUAD) return id + Tile.TILE_WALL_HOLE_N_E_S - Tile.TILE_WALL_N_E_S;
		if(id <= Tile.TILE_WALL_DOUBLE_RIGHT_LEFT) return id + Tile.TILE_WALL_CORNER_HOLE_RIGHT_DOWN - Tile.TILE_WALL_CORNER_RIGHT_DOWN;
		if(id <= Tile.TILE_WALL_PILLAR_QUAD) return id + Tile.TILE_WALL_PILLAR_HOLE_SOUTH_EAST - Tile.TILE_WALL_PILLAR_SOUTH_EAST;
		if(id <= Tile.TILE_WALL_PILLAR_DOUBLE_FORWARD_SW_NW) return id + Tile.TILE_WALL_PILLAR_DOUBLE_FORWARD_HOLE_SE_SW - Tile.TILE_WALL_PILLAR_DOUBLE_FORWARD_SE_SW;
		return id + Tile.TILE_WALL_HOLE_BACK_SINGLE_UP_PILLAR_UP - Tile.TILE_WALL_BACK_SINGLE_UP_PILLAR_UP;
	}

	/// <summary>
	/// Fills the PremadeDungeon from premadeMap: tiles (walls and hole shapes added),
	/// overlayTiles with the codes GameTutorialHandler places objects from (70 to 75, 80 to 89)
	/// plus 90/91 for the monsters spawned here, the start, and the special position (the trap
	/// chest).
	/// </summary>
	void LoadPremade() {
		int height = premadeMap.Length, width = 0;
		for(int i = 0; i < height; i++)
			width = Mathf.Max(width, premadeMap[i].Length);
		NewGrid(height, width);
		rooms = new List<Room>();
		premade.tiles = new int[height, width];
		premade.overlayTiles = new int[height, width];

		for(int row = 0; row < height; row++) {
			string line = premadeMap[height - 1 - row];
			for(int col = 0; col < line.Length; col++) {
				char c = line[col];
				if(c >= 'a' && c <= 'j')
					premade.overlayTiles[row, col] = 80 + c - 'a';
				else if("PCDNFG".IndexOf(c) >= 0)
					premade.overlayTiles[row, col] = 70 + "PCDNFG".IndexOf(c);
				else if(c == 'r' || c == 'E')
					premade.overlayTiles[row, col] = c == 'r' ? OVERLAY_MONSTER : OVERLAY_ELITE;

				if(c == ' ')
					tiles[row, col].id = Tile.TILE_EMPTY;
				else if(c == 'o')
					tiles[row, col].id = Tile.TILE_HOLE_FLOOR;
				else if(c == 'N')
					tiles[row, col].id = Tile.TILE_DUNGEON_NEXTLEVEL;
				else if(c == ',' || c == 'D' || c == 'F' || c == 'G')
					tiles[row, col].id = Tile.TILE_CORRIDOR;
				else
					tiles[row, col].id = Tile.TILE_ROOM;
				if(c == 'S') {
					startRow = row;
					startCol = col;
				} else if(c == 'P') {
					premade.specialPositionRow = row;
					premade.specialPositionCol = col;
				}
			}
		}
		premade.startPositionRow = startRow;
		premade.startPositionCol = startCol;

		ShapeTiles();
		for(int row = 0; row < height; row++)
			for(int col = 0; col < width; col++)
				premade.tiles[row, col] = tiles[row, col].id;
	}

	#endregion

	#region Objects

	Vector3 TilePosition(int row, int col) {
		return new Vector3(col * TILE_SIZE, 0f, row * TILE_SIZE);
	}

	/// <summary>
	/// One prefab per tile, at the tile's centre (a 2x2 piece at the centre of its four tiles),
	/// turned like the doors and chests: Euler(-90, 90 * turn, 0).
	/// </summary>
	void PlaceTiles() {
		DungeonPrefab[][] prefabs = TilePrefabs();
		for(int row = 0; row < mapHeight; row++) {
			for(int col = 0; col < mapWidth; col++) {
				int id = tiles[row, col].id;
				Vector3 pos = TilePosition(row, col);
				GameObject prefab = null;

				if(id == Tile.TILE_DUNGEON_COLLIDER) {
					prefab = tileset.genericBlockCollider;
				} else if(id < prefabs.Length && prefabs[id] != null) {
					prefab = tileset.RandomTile(prefabs[id]);
					if(id == Tile.TILE_ROOM_2X2SQUARE)
						pos += new Vector3(TILE_SIZE / 2f, 0f, TILE_SIZE / 2f);
				}
				if(prefab != null) {
					GameObject go = (GameObject)Instantiate(prefab, pos, Quaternion.Euler(-90f, 90f * turns[row, col], 0f));
					go.transform.parent = container;
				}
			}
		}
	}

	/// <summary>
	/// The tileset array of each tile id; empty, blank and unassigned ids have none.
	/// </summary>
	DungeonPrefab[][] TilePrefabs() {
		DungeonPrefab[][] p = new DungeonPrefab[Tile.TILE_WALL_HOLE_CORNER_BACK_SINGLE_PILLAR_RIGHT + 1][];
		DungeonTileset t = tileset;
		p[Tile.TILE_ROOM] = p[Tile.TILE_CORRIDOR] = p[Tile.TILE_ROOM_SAFE] = t.floor;
		p[Tile.TILE_ROOM_SPECIAL] = t.floorSpecial;
		p[Tile.TILE_ROOM_2X2SQUARE] = t.floor2x2;
		p[Tile.TILE_DUNGEON_NEXTLEVEL] = premade != null ? null : t.nextLevelDoor;
		p[Tile.TILE_BOSS_ROOM_ENTRANCE] = t.bossRoomDoorEntrance;
		p[Tile.TILE_BOSS_ROOM_EXIT] = t.bossRoomDoorExit;
		Map(p, t.wallSingle, Tile.TILE_WALL_UP, Tile.TILE_WALL_RIGHT);
		Map(p, t.wallTriple, Tile.TILE_WALL_N_E_S, Tile.TILE_WALL_E_S_W);
		Map(p, t.wallQuad, Tile.TILE_WALL_QUAD, Tile.TILE_WALL_QUAD);
		Map(p, t.wallCorner, Tile.TILE_WALL_CORNER_RIGHT_DOWN, Tile.TILE_WALL_CORNER_UP_RIGHT);
		Map(p, t.wallDouble, Tile.TILE_WALL_DOUBLE_UP_DOWN, Tile.TILE_WALL_DOUBLE_RIGHT_LEFT);
		Map(p, t.wallPillar, Tile.TILE_WALL_PILLAR_SOUTH_EAST, Tile.TILE_WALL_PILLAR_NORTH_EAST);
		Map(p, t.wallPillarDouble, Tile.TILE_WALL_PILLAR_DOUBLE_SE_NW, Tile.TILE_WALL_PILLAR_DOUBLE_SW_NE);
		Map(p, t.wallPillarTriple, Tile.TILE_WALL_PILLAR_TRIPLE_SE_SW_NW, Tile.TILE_WALL_PILLAR_TRIPLE_NE_SE_SW);
		Map(p, t.wallPillarQuad, Tile.TILE_WALL_PILLAR_QUAD, Tile.TILE_WALL_PILLAR_QUAD);
		Map(p, t.wallPillarDoubleForward, Tile.TILE_WALL_PILLAR_DOUBLE_FORWARD_SE_SW, Tile.TILE_WALL_PILLAR_DOUBLE_FORWARD_SW_NW);
		Map(p, t.wallSinglePillarUp, Tile.TILE_WALL_BACK_SINGLE_UP_PILLAR_UP, Tile.TILE_WALL_BACK_SINGLE_UP_PILLAR_RIGHT);
		Map(p, t.wallSinglePillarDown, Tile.TILE_WALL_BACK_SINGLE_DOWN_PILLAR_UP, Tile.TILE_WALL_BACK_SINGLE_DOWN_PILLAR_RIGHT);
		Map(p, t.wallDoublePillar, Tile.TILE_WALL_BACK_DOUBLE_PILLAR_UP, Tile.TILE_WALL_BACK_DOUBLE_PILLAR_RIGHT);
		Map(p, t.wallCornerPillar, Tile.TILE_WALL_CORNER_BACK_SINGLE_PILLAR_UP, Tile.TILE_WALL_CORNER_BACK_SINGLE_PILLAR_RIGHT);
		Map(p, t.wallSingleNextToHole, Tile.TILE_WALL_HOLE_UP, Tile.TILE_WALL_HOLE_RIGHT);
		Map(p, t.wallTripleNextToHole, Tile.TILE_WALL_HOLE_N_E_S, Tile.TILE_WALL_HOLE_E_S_W);
		Map(p, t.wallQuadNextToHole, Tile.TILE_WALL_HOLE_QUAD, Tile.TILE_WALL_HOLE_QUAD);
		Map(p, t.wallCornerHole, Tile.TILE_WALL_CORNER_HOLE_RIGHT_DOWN, Tile.TILE_WALL_CORNER_HOLE_UP_RIGHT);
		Map(p, t.wallDoubleNextToHole, Tile.TILE_WALL_DOUBLE_HOLE_UP_DOWN, Tile.TILE_WALL_DOUBLE_HOLE_RIGHT_LEFT);
		Map(p, t.wallPillarNextToHole, Tile.TILE_WALL_PILLAR_HOLE_SOUTH_EAST, Tile.TILE_WALL_PILLAR_HOLE_NORTH_EAST);
		Map(p, t.wallPillarDoubleNextToHole, Tile.TILE_WALL_PILLAR_DOUBLE_HOLE_SE_NW, Tile.TILE_WALL_PILLAR_DOUBLE_HOLE_SW_NE);
		Map(p, t.wallPillarTripleNextToHole, Tile.TILE_WALL_PILLAR_TRIPLE_HOLE_SE_SW_NW, Tile.TILE_WALL_PILLAR_TRIPLE_HOLE_NE_SE_SW);
		Map(p, t.wallPillarQuadNextToHole, Tile.TILE_WALL_PILLAR_QUAD_HOLE, Tile.TILE_WALL_PILLAR_QUAD_HOLE);
		Map(p, t.wallPillarDoubleForwardNextToHole, Tile.TILE_WALL_PILLAR_DOUBLE_FORWARD_HOLE_SE_SW, Tile.TILE_WALL_PILLAR_DOUBLE_FORWARD_HOLE_SW_NW);
		Map(p, t.wallSinglePillarUpHole, Tile.TILE_WALL_HOLE_BACK_SINGLE_UP_PILLAR_UP, Tile.TILE_WALL_HOLE_BACK_SINGLE_UP_PILLAR_RIGHT);
		Map(p, t.wallSinglePillarDownHole, Tile.TILE_WALL_HOLE_BACK_SINGLE_DOWN_PILLAR_UP, Tile.TILE_WALL_HOLE_BACK_SINGLE_DOWN_PILLAR_RIGHT);
		Map(p, t.wallDoublePillarHole, Tile.TILE_WALL_HOLE_BACK_DOUBLE_PILLAR_UP, Tile.TILE_WALL_HOLE_BACK_DOUBLE_PILLAR_RIGHT);
		Map(p, t.wallCornerPillarHole, Tile.TILE_WALL_HOLE_CORNER_BACK_SINGLE_PILLAR_UP, Tile.TILE_WALL_HOLE_CORNER_BACK_SINGLE_PILLAR_RIGHT);
		Map(p, t.holeSingle, Tile.TILE_HOLE_UP, Tile.TILE_HOLE_RIGHT);
		Map(p, t.holeCorner, Tile.TILE_HOLE_CORNER_RIGHT_DOWN, Tile.TILE_HOLE_CORNER_UP_RIGHT);
		Map(p, t.holeDouble, Tile.TILE_HOLE_DOUBLE_UP_DOWN, Tile.TILE_HOLE_DOUBLE_RIGHT_LEFT);
		Map(p, t.holeTriple, Tile.TILE_HOLE_TRIPLE_N_E_S, Tile.TILE_HOLE_TRIPLE_E_S_W);
		Map(p, t.holeQuad, Tile.TILE_HOLE_QUAD, Tile.TILE_HOLE_QUAD);
		Map(p, t.holeFloors, Tile.TILE_HOLE_FLOOR, Tile.TILE_HOLE_FLOOR);
		return p;
	}

	static void Map(DungeonPrefab[][] p, DungeonPrefab[] prefabs, int first, int last) {
		for(int id = first; id <= last; id++)
			p[id] = prefabs;
	}

	/// <summary>
	/// Sets the special room up before its Start runs. Door tiles count from the corner named by
	/// the door's turn: DoorStartPosX is the row and DoorStartPosY the column, and the behaviour
	/// moves an east door one column west and a west door one column east, so those are given one
	/// further out. The door tiles are then marked occupied (id + 1000).
	/// </summary>
	void PlaceSpecialRoom() {
		int first = specialFirst, last = specialFirst + specialWidth - 1;
		int row, col;
		// Doors turned 0 (north) and 270 (west) run from the lowest tile, 90 and 180 from the highest.
		EdgeTile(specialRoom, specialSide, specialSide == 0 || specialSide == 3 ? first : last, out row, out col);
		if(specialSide == 1) col++;
		if(specialSide == 3) col--;

		int prizeRow, prizeCol;
		int prizeSide = PrizeTile(out prizeRow, out prizeCol);

		GameObject go = (GameObject)Instantiate(specialPrefab, TilePosition(prizeRow, prizeCol), Quaternion.identity);
		go.transform.parent = container;
		SpecialRoomBehaviour behaviour = go.GetComponent<SpecialRoomBehaviour>();
		behaviour.SpecialRoom = specialRoom;
		behaviour.CorridorSide = specialSide;
		behaviour.DoorStartPosX = row;
		behaviour.DoorStartPosY = col;
		behaviour.DoorSize = specialWidth;

		GenericHoleMaze maze = go.GetComponent<GenericHoleMaze>();
		if(maze != null) {
			maze.PrizePosX = prizeCol;
			maze.PrizePosY = prizeRow;
			maze.PrizeSide = prizeSide;
		}
		GenericTreasureTrap trap = go.GetComponent<GenericTreasureTrap>();
		if(trap != null) {
			trap.PrizePosX = prizeCol;
			trap.PrizePosY = prizeRow;
			trap.PrizeSide = prizeSide;
		}

		for(int j = first; j <= last; j++) {
			EdgeTile(specialRoom, specialSide, j, out row, out col);
			tiles[row, col].id += 1000;
		}
	}

	/// <summary>
	/// The first floor instantiates the player under the holder; later floors find it there (a pool
	/// may have made the holder without a player) and switch it off and on again, so its
	/// OnEnable hooks up to the new scene's camera and input.
	/// </summary>
	void PlacePlayer() {
		Vector3 pos = TilePosition(startRow, startCol) + Vector3.up;
		PlayerCharacterHandler[] players = PlayerHolder.GetComponentsInChildren<PlayerCharacterHandler>(true);

		if(players.Length == 0) {
			GameObject player = (GameObject)Instantiate(playerPrefab, pos, Quaternion.identity);
			player.transform.parent = PlayerHolder;
		} else {
			players[0].gameObject.SetActive(false);
			players[0].transform.position = pos;
			players[0].gameObject.SetActive(true);
		}
	}

	void SpawnPremadeMonsters() {
		for(int row = 0; row < mapHeight; row++) {
			for(int col = 0; col < mapWidth; col++) {
				if(premade.overlayTiles[row, col] == OVERLAY_MONSTER)
					EnemyGenerator.Instance.SpawnRegularMonster(TilePosition(row, col));
				else if(premade.overlayTiles[row, col] == OVERLAY_ELITE)
					EnemyGenerator.Instance.SpawnEliteMonster(TilePosition(row, col));
			}
		}
	}

	#endregion
}
