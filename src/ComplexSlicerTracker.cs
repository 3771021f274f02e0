/*
 * Follows a pointer position across every Slicer2D and turns each stroke that enters and then
 * leaves a shape into a complex slice. Update keeps one tracker per slicer and collects
 * local-space points while the position is inside the polygon. When the position leaves, it slices
 * along those points and drops the tracker. CopyTracker gives the collected points to the new
 * pieces in other Demo10ComplexTrackedSlicer trackers so their strokes carry on.
 */
using UnityEngine;
using System.Collections.Generic;
using Polygon = System.Collections.Generic.List<Vector2D>;
using System.Linq;
public class ComplexSlicerTracker  {
	public List<ComplexSlicerTrackerObject> trackerList = new List<ComplexSlicerTrackerObject>();
	public void Update(Vector2 position, float minVertexDistance = 1f)
	{
		foreach(Slicer2D slicer in Slicer2D.GetList())
		{
			ComplexSlicerTrackerObject slicerTracker = GetSlicerTracker(slicer);
			if(slicerTracker == null)
			{
				slicerTracker = new ComplexSlicerTrackerObject();
				slicerTracker.slicer = slicer;
				trackerList.Add(slicerTracker);
			}
			Vector2D positionVector = new Vector2D(slicer.transform.InverseTransformPoint(position));
			if(slicerTracker.lastPosition != null)
			{
				if(slicer.GetPolygon().PointInPoly(positionVector))
				{
					if(!slicerTracker.tracking)
						slicerTracker.pointsList.Add(slicerTracker.lastPosition);
					slicerTracker.tracking = true;
					// A point closer than a quarter of minVertexDistance to the last one is
					// skipped, so with the default of 1 any point within 0.25 units is dropped.
					if(slicerTracker.pointsList.Count < 1 || Vector2D.Distance(positionVector, slicerTracker.pointsList.Last()) > minVertexDistance/4)
					    slicerTracker.pointsList.Add(positionVector);
				}
				else if(slicerTracker.tracking)
				{
					slicerTracker.tracking = false;
					slicerTracker.pointsList.Add(positionVector);
					List<Vector2D> polygon = new List<Vector2D>();
					foreach (Vector2D v in slicerTracker.pointsList)
						polygon.Add(new Vector2D(slicer.transform.TransformPoint(v.ToVector2())));
					Slice2D slice = slicer.ComplexSlice(polygon);
					if(slice.gameObjects.Count > 0)
						CopyTracker(slice, slicer);
					// The next Update creates a fresh tracker for this slicer, while lastPosition
					// is still set on the removed object.
					trackerList.Remove(slicerTracker);
				}
			}
			if(slicerTracker != null)
				slicerTracker.lastPosition = positionVector;
		}
	}
	public void CopyTracker(Slice2D slice, Slicer2D slicer)
	{
		foreach(Demo10ComplexTrackedSlicer scene in GameObject.FindObjectsOfType(typeof(Demo10ComplexTrackedSlicer)))
		{
			if(scene.trackerObject != this)
			{
				// Looping over a copy allows the live list to grow inside the loop.
				foreach(ComplexSlicerTrackerObject slicerTracker in new List<ComplexSlicerTrackerObject>(scene.trackerObject.trackerList))
				{
					if(slicerTracker.slicer == slicer)
					{
						foreach(GameObject subslice in slice.gameObjects)
						{
							ComplexSlicerTrackerObject trackerSubSlice = scene.trackerObject.GetSlicerTracker(subslice.GetComponent<Slicer2D>());
							if(trackerSubSlice == null)
							{
								trackerSubSlice = new ComplexSlicerTrackerObject();
								trackerSubSlice.slicer = subslice.GetComponent<Slicer2D>();
								trackerSubSlice.pointsList = new List<Vector2D>(slicerTracker.pointsList);
								trackerSubSlice.tracking = true;
								scene.trackerObject.trackerList.Add(trackerSubSlice);
							}
						}
					}
				}
			}
		}
	}
	public ComplexSlicerTrackerObject GetSlicerTracker(Slicer2D slicer)
	{
		foreach(ComplexSlicerTrackerObject t in trackerList)
			if(t.slicer == slicer)
				return t;
		return null;
	}
}
