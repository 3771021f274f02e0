/*
 * Swipe releases the button for one frame, then holds it while the pointer walks along y = 2, one
 * frame per point, and returns every slicer's world corners. The tests share static scene lists,
 * so they run one at a time on an emptied scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SlicingTests
{
    public SlicingTests()
    {
        foreach (GameObject g in Frame.objects.ToArray())
            Object.Destroy(g);
        new GameObject("Scene").AddComponent<Demo10ComplexTrackedSlicer>();
    }

    static void Square(float x)
    {
        Slicer2D slicer = new GameObject("Sq").AddComponent<Slicer2D>();
        slicer.transform.position = new Vector3(x, 0, 0);
        slicer.polygon = new Polygon2D(new[] { 0, 0, 4, 0, 4, 4, 0, 4 }.Chunk(2).Select(p => new Vector2D(new Vector2(p[0], p[1]))).ToList());
    }

    static string[] Swipe(params float[] xs)
    {
        Input.mouseButton = false;
        Frame.Run();
        Input.mouseButton = true;
        foreach (float x in xs)
        {
            Input.mousePosition = new Vector3(x, 2, 0);
            Frame.Run();
        }
        return Slicer2D.GetList().Select(s => string.Join(" ", s.polygon.pointsList.Select(p => s.transform.TransformPoint(p.ToVector2())).Select(v => v.x + "," + v.y))).ToArray();
    }

    [Fact]
    public void SwipeAcrossCutsSquareInTwo()
    {
        Square(0);
        // Entry at (0,2) on the left edge and exit at (4,2) on the right: the top piece adds (4,4)
        // and (0,4) after the exit, the bottom piece adds (0,0) and (4,0) after the entry.
        Assert.Equal(new[] { "0,2 1,2 3,2 4,2 4,4 0,4", "4,2 3,2 1,2 0,2 0,0 4,0" }, Swipe(-1, 1, 3, 5));
    }

    [Fact]
    public void SwipeRules()
    {
        Square(10);
        // The swipe ends at x 13, inside the square, so nothing is cut.
        Assert.Single(Swipe(9, 11, 13));

        Demo10ComplexTrackedSlicer follower = new GameObject("Follower").AddComponent<Demo10ComplexTrackedSlicer>();
        Assert.Equal(new[] { "10,2 11,2 14,2 14,4 10,4", "14,2 11,2 10,2 10,0 14,0" }, Swipe(9, 11, 15));
        Assert.All(Slicer2D.GetList(), s => Assert.True(follower.trackerObject.GetSlicerTracker(s).tracking));
    }
}
