using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A node of the space partition that the dungeon generator splits the map with; a leaf holds one
/// room.
/// </summary>
public class QuadTree {
	public AABB boundary;
	/// <summary>
	/// Null for a leaf, else four children: south-west, south-east, north-east, north-west.
	/// </summary>
	public QuadTree[] children;
	public Room room;

	public QuadTree(AABB boundary) {
		this.boundary = boundary;
	}

	/// <summary>
	/// Splits the area at a random tile into four, and those again, as long as both sides are at
	/// least twice minSize long; every leaf keeps sides of minSize or more.
	/// </summary>
	public void Split(int minSize) {
		int left = boundary.LeftTile(), right = boundary.RightTile();
		int bottom = boundary.BottomTile(), top = boundary.TopTile();

		if(right - left + 1 < 2 * minSize || top - bottom + 1 < 2 * minSize)
			return;

		// First column and row of the eastern and northern halves.
		int x = Random.Range(left + minSize, right - minSize + 2);
		int y = Random.Range(bottom + minSize, top - minSize + 2);

		children = new QuadTree[] {
			new QuadTree(AABB.FromTiles(left, bottom, x - 1, y - 1)),
			new QuadTree(AABB.FromTiles(x, bottom, right, y - 1)),
			new QuadTree(AABB.FromTiles(x, y, right, top)),
			new QuadTree(AABB.FromTiles(left, y, x - 1, top))
		};

		for(int i = 0; i < children.Length; i++)
			children[i].Split(minSize);
	}

	/// <summary>
	/// Adds the rooms of every leaf under this node to list.
	/// </summary>
	public void GetRooms(List<Room> list) {
		if(children == null) {
			if(room != null)
				list.Add(room);
			return;
		}
		for(int i = 0; i < children.Length; i++)
			children[i].GetRooms(list);
	}
}
