using UnityEngine;
using System.Collections.Generic;

public class Polygon2D {
	public List<Vector2D> pointsList;

	public Polygon2D(List<Vector2D> pointsList)
	{
		this.pointsList = pointsList;
	}

	// Even-odd rule: a ray from an inside point crosses an odd number of edges.
	public bool PointInPoly(Vector2D point)
	{
		bool inside = false;
		Vector2 p = point.ToVector2();
		foreach(Pair2D edge in Pair2D.GetList(pointsList, true))
		{
			Vector2 a = edge.A.ToVector2(), b = edge.B.ToVector2();
			if((a.y > p.y) != (b.y > p.y) && p.x < a.x + (p.y - a.y) * (b.x - a.x) / (b.y - a.y))
				inside = !inside;
		}
		return inside;
	}
}
