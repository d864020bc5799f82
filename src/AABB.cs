using System;
using UnityEngine;

/// <summary>
/// An axis-aligned box in tile units, given by its centre and half size.
/// </summary>
[Serializable]
public class AABB {
	public XY center;
	public XY half;

	public AABB(XY center, XY half) {
		this.center = center;
		this.half = half;
	}

	/// <summary>
	/// The box that covers the tiles from left to right and bottom to top, all inclusive; tile
	/// (x, y) is the unit square centred on (x, y), so (2, 0, 4, 1) is centred on (3, 0.5).
	/// </summary>
	public static AABB FromTiles(int left, int bottom, int right, int top) {
		return new AABB(new XY((left + right) / 2f, (bottom + top) / 2f), new XY((right - left + 1) / 2f, (top - bottom + 1) / 2f));
	}

	/// <summary>
	/// The first and last whole tiles inside the box, both inclusive.
	/// </summary>
	public int LeftTile() {
		return Mathf.CeilToInt(center.x - half.x);
	}

	public int RightTile() {
		return Mathf.CeilToInt(center.x + half.x) - 1;
	}

	public int BottomTile() {
		return Mathf.CeilToInt(center.y - half.y);
	}

	public int TopTile() {
		return Mathf.CeilToInt(center.y + half.y) - 1;
	}
}
