// Stand-in for the Unity engine, the Android device's Java side and the ad SDK: called members only.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public GameObject selectedObject;
    }
}

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        /// <summary>
        /// Runs at once here, component by component with OnDestroy; Unity defers destroying until
        /// after the current update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            foreach (Component c in gameObject != null ? gameObject.components.ToArray() : new[] { (Component)obj })
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                Send(c, "OnDestroy");
            }
            if (gameObject != null)
                Frame.objects.Remove(gameObject);
        }

        public static void DontDestroyOnLoad(Object target) { }

        public static Object[] FindObjectsOfType(Type type) => Frame.objects.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();

        internal static void Send(object target, string methodName, params object[] args)
        {
            target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Frame.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => Frame.objects.Find(g => g.name == name);

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
                Send(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// Adds the position only; Unity's also applies rotation and scale.
        /// </summary>
        public Vector3 TransformPoint(Vector3 p) => p + position;
        public Vector3 InverseTransformPoint(Vector3 p) => p - position;
    }

    public static class Frame
    {
        public static List<GameObject> objects = new List<GameObject>();

        public static void Run()
        {
            GL.vertices.Clear();
            foreach (string methodName in new[] { "Update", "OnRenderObject" })
                foreach (Component c in objects.SelectMany(g => g.components).ToArray())
                    if (!c.destroyed)
                        Object.Send(c, methodName);
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Color
    {
        public float r, g, b, a;
        public static readonly Color white = new Color { r = 1, g = 1, b = 1, a = 1 }, black = new Color { a = 1 };
    }

    public class Shader : Object
    {
        /// <summary>
        /// Always gives a shader, whatever the name; Unity gives null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Material(Shader shader) { }
        public void SetColor(string name, Color value) => colors[name] = value;
        public Color GetColor(string name) => colors[name];
        public bool SetPass(int pass) => true;
    }

    public static class GL
    {
        public const int LINES = 1;
        public static List<Vector3> vertices = new List<Vector3>();
        /// <summary>
        /// Begin and End do nothing, and Vertex3 only records the point; Unity's GL draws the
        /// lines.
        /// </summary>
        public static void Begin(int mode) { }
        public static void Vertex3(float x, float y, float z) => vertices.Add(new Vector3(x, y, z));
        public static void End() { }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        static Stopwatch clock = Stopwatch.StartNew();
        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseButton;
        /// <summary>
        /// The button index is ignored, and every button reads the one shared flag, unlike Unity.
        /// </summary>
        public static bool GetMouseButton(int button) => mouseButton;
    }

    public class Camera
    {
        public static Camera main = new Camera();
        /// <summary>
        /// Returns the screen point unchanged; Unity's maps it through the camera's projection.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public enum RuntimePlatform { LinuxEditor, Android }

    public static class Application
    {
        /// <summary>
        /// A settable field here; Unity's platform is read-only and reports where the player runs.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static string streamingAssetsPath = Path.GetFullPath("StreamingAssets");
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public class WWW
    {
        public bool isDone = true;
        public string text;
        /// <summary>
        /// Reads a local file at once, or gives empty text if there is none; Unity's WWW fetches
        /// the URL asynchronously.
        /// </summary>
        public WWW(string url) { text = File.Exists(url) ? File.ReadAllText(url) : ""; }
    }

    public static class AndroidJNIHelper
    {
        public static bool debug;
    }

    public delegate void AndroidJavaRunnable();

    // The Java side: prints and keeps each call; returns a new object, or else the type's default.
    public class AndroidJavaObject : IDisposable
    {
        public static List<string> calls = new List<string>();
        static bool uiThread;
        readonly string className;

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public T Call<T>(string methodName, params object[] args)
        {
            string call = className + "." + methodName + "(" + string.Join(", ", args) + ")";
            Console.WriteLine("java: " + call);
            if (methodName == "makeText" && !uiThread)
                throw new Exception("makeText off the UI thread");
            calls.Add(call);
            if (args.FirstOrDefault() is AndroidJavaRunnable run)
            {
                uiThread = true;
                run();
                uiThread = false;
            }
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(methodName) : default(T);
        }

        public void Call(string methodName, params object[] args) => Call<object>(methodName, args);
        public T CallStatic<T>(string methodName, params object[] args) => Call<T>(methodName, args);
        public void CallStatic(string methodName, params object[] args) => Call<object>(methodName, args);
        public T GetStatic<T>(string fieldName) => Call<T>(fieldName);
        public override string ToString() => className;
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
