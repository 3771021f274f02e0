/*
 * Holds the pieces a cut made; it stays empty when no cut happened.
 */
using UnityEngine;
using System.Collections.Generic;

public class Slice2D {
	public List<GameObject> gameObjects = new List<GameObject>();
}
