using UnityEngine;

// Hands the held pointer's world point to the tracker; a release ends the swipe.
public class Demo10ComplexTrackedSlicer : MonoBehaviour {
	public ComplexSlicerTracker trackerObject = new ComplexSlicerTracker();

	void Update()
	{
		if(Input.GetMouseButton(0))
			trackerObject.Update(Camera.main.ScreenToWorldPoint(Input.mousePosition));
		else
			trackerObject.trackerList.Clear();
	}
}
