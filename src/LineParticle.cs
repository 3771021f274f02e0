using UnityEngine;

// Drifts square to its own direction, a step each update.
public class LineParticle {
  Pair2D pair;
  Vector2 step;

  public LineParticle(Pair2D pair) {
    this.pair = pair;
    Vector2 direction = pair.B.ToVector2() - pair.A.ToVector2();
    step = new Vector2(-direction.y, direction.x) * 0.05f;
  }

  public void Update() {
    pair = new Pair2D(new Vector2D(pair.A.ToVector2() + step), new Vector2D(pair.B.ToVector2() + step));
  }

  public Pair2D GetPair() {
    return pair;
  }
}
