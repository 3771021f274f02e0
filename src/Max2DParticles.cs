/*
 * Creates a GameObject holding one LineParticle per pair from Pair2D.GetList of a slice, and on
 * each render pass updates every particle and draws its segment. While drawing, the static Max2D
 * line material is switched to the legacy material with white emission, then restored.
 */
using System.Collections.Generic;
using UnityEngine;

public class Max2DParticles : MonoBehaviour {
  public List<LineParticle> lines = new List<LineParticle>();
  public bool stripped = true;

  public static Max2DParticles CreateSliceParticles(List<Vector2D> slice) {
    GameObject gameObject = new GameObject();
    gameObject.name = "Particles";
    Max2DParticles particles = gameObject.AddComponent<Max2DParticles>();
    foreach (Pair2D pair in Pair2D.GetList(slice, false)) {
      particles.lines.Add(new LineParticle(pair));
    }
    gameObject.AddComponent<DestroyTimer>();
    return particles;
  }

  public void OnRenderObject() {
    Max2D.lineMaterial = Max2D.lineLegacyMaterial;
    Max2D.lineMaterial.SetColor("_Emission",Color.white);
    if (stripped) {
      foreach (LineParticle l in lines) {
        l.Update();
        // Each particle is updated before its pair is read, so the endpoints drawn are the ones
        // after the update.
        List<Vector2D> line = new List<Vector2D> { l.GetPair().A , l.GetPair().B };
        Max2DLegacy.DrawStrippedLine(line, 1f, -2f, false, null);
      }
    } else {
      foreach (LineParticle l in lines) {
        l.Update();
        Max2DLegacy.DrawLine(l.GetPair().A, l.GetPair().B, -2f);
      }
    }
    // Restored because lineMaterial is static and shared with other Max2D drawing.
    Max2D.lineMaterial = Max2D.lineNewMaterial;
    Max2D.lineMaterial.SetColor("_Emission",Color.black);
  }
}
