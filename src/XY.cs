/*
 * A serializable 2D float point with component-wise arithmetic and Euclidean distance; each
 * operator returns a new XY and leaves its operands unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class XY
{
	public float x,y;
	
	public XY() : this(0,0)
	{
		
	}
	
	public XY(float _x, float _y)
	{
		x = _x;
		y = _y;
	}
	
	public static XY Round(XY xy)
	{
		// Mathf.RoundToInt rounds halves to even, so (2.5, 3.5) becomes (2, 4).
		return new XY(Mathf.RoundToInt(xy.x),Mathf.RoundToInt(xy.y));
	}
	
	public static float Distance(XY a, XY b)
	{
		float dx = b.x - a.x;
		float dy = b.y - a.y;
		
		// For example, (0,0) and (3,4) give dx 3 and dy 4, so the distance is 5.
		return Mathf.Sqrt(dx*dx + dy*dy);
	}

	public static XY operator + (XY a, XY b)
	{
		return new XY(a.x + b.x, a.y + b.y);
	}
	
	public static XY operator - (XY a, XY b)
	{
		return new XY(a.x - b.x, a.y - b.y);
	}
	
	public static XY operator / (XY a, float b)
	{
		// A zero divisor gives infinities or NaN, as float division does.
		return new XY(a.x / b, a.y / b);	
	}
	
	public static XY operator * (XY a, float b)
	{
		return new XY(a.x * b, a.y * b);	
	}
	
}
