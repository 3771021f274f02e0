/*
 * Acts out commands from standard input, one per line, on the stub scene. Shapes become Slicer2D
 * objects, mouse and up set the stub Input and run a frame, and wait sleeps before a frame. The
 * remaining commands make particles or reach AndroidModel. After each frame it prints every
 * slicer's corners in world space and every particle line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;

// Plays Unity's part: makes the scene, then runs each line of input as a command.
AndroidModel.InitAndroidCustomAPI();
new GameObject("Scene").AddComponent<Demo10ComplexTrackedSlicer>();
string line;
while ((line = Console.ReadLine()) != null)
{
    // Empty words from repeated spaces are dropped, so a blank line yields no words and is
    // skipped.
    string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (w.Length == 0)
        continue;
    // Words from the third on, as one string: "send OnRewardCall reward" gives "reward".
    string text = string.Join(" ", w.Skip(2));
    switch (w[0])
    {
        case "shape":
            new GameObject(w[1]).AddComponent<Slicer2D>().polygon = new Polygon2D(Points(w.Skip(2)));
            break;
        case "mouse":
        case "up":
            // Assigns, then tests: "mouse 3 2" holds the button and moves the pointer to (3,2,0);
            // up releases it at the last position.
            if (Input.mouseButton = w[0] == "mouse")
                Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
            RunFrame();
            break;
        case "wait":
            // Real time passes, so timers read in Update see it.
            Thread.Sleep(TimeSpan.FromSeconds(double.Parse(w[1])));
            RunFrame();
            break;
        case "particles":
            Max2DParticles.CreateSliceParticles(Points(w.Skip(1)));
            break;
        case "send":
            GameObject.Find("AndroidCustomAPI").SendMessage(w[1], text);
            break;
        case "press":
            AndroidModel.AdInjectInsertAds(new BaseEventData { selectedObject = new GameObject(w[1]) });
            break;
        case "call":
            var method = typeof(AndroidModel).GetMethod(w[1]);
            // The rest of the line is the only argument, passed only when the method takes
            // parameters.
            object result = method.Invoke(null, method.GetParameters().Length == 0 ? null : new object[] { text });
            if (method.ReturnType != typeof(void))
                Console.WriteLine(result);
            break;
    }
}

static List<Vector2D> Points(IEnumerable<string> words) =>
    words.Select(p => p.Split(',')).Select(p => new Vector2D(new Vector2(float.Parse(p[0]), float.Parse(p[1])))).ToList();

// Up to two decimals: 3.333 prints as 3.33, 2 as 2.
static string Text(Vector2 v) => $"{v.x:0.##},{v.y:0.##}";

static void RunFrame()
{
    Frame.Run();
    foreach (Slicer2D s in UnityEngine.Object.FindObjectsOfType(typeof(Slicer2D)))
        Console.WriteLine(s.name + ": " + string.Join(" ", s.GetPolygon().pointsList.Select(p => Text(s.transform.TransformPoint(p.ToVector2())))));
    foreach (Max2DParticles p in UnityEngine.Object.FindObjectsOfType(typeof(Max2DParticles)))
        Console.WriteLine(p.name + ": " + string.Join(" ", p.lines.Select(l => Text(l.GetPair().A.ToVector2()) + "-" + Text(l.GetPair().B.ToVector2()))));
}
