/*
 * Wraps a Vector2 in a class, so null can mean no point, as Intersect and DrawStrippedLine use it.
 */
using UnityEngine;

public class Vector2D {
	Vector2 vector;

	public Vector2D(Vector2 vector)
	{
		this.vector = vector;
	}

	public Vector2 ToVector2()
	{
		return vector;
	}

	public static float Distance(Vector2D a, Vector2D b)
	{
		Vector2 d = a.vector - b.vector;
		return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y);
	}
}
