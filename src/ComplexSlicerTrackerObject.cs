/*
 * Plain fields holding one slicer's swipe: slicer, last point, tracking flag and path.
 */
using System.Collections.Generic;

public class ComplexSlicerTrackerObject {
	public Slicer2D slicer;
	public Vector2D lastPosition;
	public bool tracking;
	public List<Vector2D> pointsList = new List<Vector2D>();
}
