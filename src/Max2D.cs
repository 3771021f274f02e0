/*
 * Shared line materials; lineMaterial, which Max2DLegacy draws with, starts as the Sprites/Default
 * one.
 */
using UnityEngine;

public class Max2D {
  public static Material lineLegacyMaterial = new Material(Shader.Find("Legacy Shaders/Particles/Additive"));
  public static Material lineNewMaterial = new Material(Shader.Find("Sprites/Default"));
  public static Material lineMaterial = lineNewMaterial;
}
