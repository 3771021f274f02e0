using System.Collections.Generic;

public class Pair2D {
	public Vector2D A, B;

	public Pair2D(Vector2D A, Vector2D B)
	{
		this.A = A;
		this.B = B;
	}

	// With connect, the last point is paired with the first too.
	public static List<Pair2D> GetList(List<Vector2D> list, bool connect)
	{
		List<Pair2D> pairs = new List<Pair2D>();
		for(int i = 0; i < list.Count - 1; i++)
			pairs.Add(new Pair2D(list[i], list[i + 1]));
		if(connect && list.Count > 1)
			pairs.Add(new Pair2D(list[list.Count - 1], list[0]));
		return pairs;
	}
}
