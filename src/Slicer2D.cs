using UnityEngine;
using System.Collections.Generic;

// A shape that can be cut; its polygon is in the object's local space.
public class Slicer2D : MonoBehaviour {
	static List<Slicer2D> slicerList = new List<Slicer2D>();
	public Polygon2D polygon;

	void Awake()
	{
		slicerList.Add(this);
	}

	void OnDestroy()
	{
		slicerList.Remove(this);
	}

	// A copy, so a cut may add and remove slicers while the list is walked.
	public static List<Slicer2D> GetList()
	{
		return new List<Slicer2D>(slicerList);
	}

	public Polygon2D GetPolygon()
	{
		return polygon;
	}

	// The path (world space) enters through one edge and leaves through one; each piece is the path
	// closed by the corners on one side of it.
	public Slice2D ComplexSlice(List<Vector2D> slice)
	{
		Slice2D result = new Slice2D();
		List<Vector2D> path = new List<Vector2D>();
		foreach(Vector2D v in slice)
			path.Add(new Vector2D(transform.InverseTransformPoint(v.ToVector2())));
		// A tracker copied onto a piece may hold too short a path to cut with.
		if(path.Count < 3)
			return result;
		int i, j, m = polygon.pointsList.Count;
		Vector2D enter = Intersect(path[0], path[1], out i);
		Vector2D exit = Intersect(path[path.Count - 2], path[path.Count - 1], out j);
		if(enter == null || exit == null)
			return result;
		int a = (i - j + m) % m, b = (j - i + m) % m;
		// Both on one edge: the piece that the edge runs on to after both holds every corner.
		if(i == j)
		{
			if(Vector2D.Distance(polygon.pointsList[i], exit) > Vector2D.Distance(polygon.pointsList[i], enter))
				a = m;
			else
				b = m;
		}
		List<Vector2D> first = path.GetRange(1, path.Count - 2);
		first.Insert(0, enter);
		first.Add(exit);
		List<Vector2D> second = new List<Vector2D>(first);
		second.Reverse();
		for(int k = 1; k <= a; k++)
			first.Add(polygon.pointsList[(j + k) % m]);
		for(int k = 1; k <= b; k++)
			second.Add(polygon.pointsList[(i + k) % m]);
		foreach(List<Vector2D> piece in new[] { first, second })
		{
			GameObject pieceObject = new GameObject(name);
			pieceObject.transform.position = transform.position;
			pieceObject.AddComponent<Slicer2D>().polygon = new Polygon2D(piece);
			result.gameObjects.Add(pieceObject);
		}
		Destroy(gameObject);
		return result;
	}

	// Where segment a-b crosses the polygon, and that edge's index.
	Vector2D Intersect(Vector2D a, Vector2D b, out int edge)
	{
		List<Pair2D> edges = Pair2D.GetList(polygon.pointsList, true);
		Vector2 p = a.ToVector2(), r = b.ToVector2() - p;
		for(edge = 0; edge < edges.Count; edge++)
		{
			Vector2 q = edges[edge].A.ToVector2(), s = edges[edge].B.ToVector2() - q;
			float d = r.x * s.y - r.y * s.x;
			float t = ((q.x - p.x) * s.y - (q.y - p.y) * s.x) / d, u = ((q.x - p.x) * r.y - (q.y - p.y) * r.x) / d;
			if(d != 0 && t >= 0 && t <= 1 && u >= 0 && u <= 1)
				return new Vector2D(p + r * t);
		}
		return null;
	}
}
