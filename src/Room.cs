using UnityEngine;

[System.Serializable]
public class Room {
	/**
	 * Indicates whether this room is connected to the main dungeon room
	 */
	public bool linked;
	public bool isSpecial;
	public bool isSpecialLinked;
	public bool isStartPoint;
	public bool isEndPoint;

	public AABB boundary;
	public QuadTree quadtree;

	/**
	 * Initialises a new instance of the Room class 
	 */
	public Room (AABB b)
	{
		boundary = b;
	}

	/// <summary>
	/// q must not be null; the quadtree gets a back-reference to this room.
	/// </summary>
	public Room(AABB b, QuadTree q) 
	{
		boundary = b;
		quadtree = q;

		quadtree.room = this;
	}
}
