/*
 * Draws polylines through immediate GL as LINES vertex pairs at depth z, dashed or solid.
 */
using System.Collections.Generic;
using UnityEngine;

public class Max2DLegacy {
  public static void DrawLine(Vector2D a, Vector2D b, float z) {
    // The dash is as long as the segment, so one solid dash covers it.
    DrawStrippedLine(new List<Vector2D> { a, b }, Vector2D.Distance(a, b), z, false, null);
  }

  // Dashes of minVertexDistance with a gap as long between them; full closes the loop.
  public static void DrawStrippedLine(List<Vector2D> points, float minVertexDistance, float z, bool full, Vector2D offset) {
    Vector2 shift = offset == null ? new Vector2(0, 0) : offset.ToVector2();
    Max2D.lineMaterial.SetPass(0);
    GL.Begin(GL.LINES);
    foreach (Pair2D pair in Pair2D.GetList(points, full)) {
      Vector2 a = pair.A.ToVector2() + shift, direction = pair.B.ToVector2() - pair.A.ToVector2();
      float length = Vector2D.Distance(pair.A, pair.B);
      // Each step covers a dash and a gap, and the last dash is cut at the end. Length 5 with dash
      // 1 gives 0-1, 2-3 and 4-5; a zero-length edge draws nothing.
      for (float d = 0; d < length; d += 2 * minVertexDistance) {
        Vector2 from = a + direction * (d / length), to = a + direction * (System.Math.Min(d + minVertexDistance, length) / length);
        GL.Vertex3(from.x, from.y, z);
        GL.Vertex3(to.x, to.y, z);
      }
    }
    GL.End();
  }
}
