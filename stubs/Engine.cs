// Stand-in for the game engine, not the engine: the object model and a plain player loop that
// runs the scripts in src/, with only the members that those scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// There is no overloaded == here, so a destroyed object still compares unequal to null, while
    /// Unity's == reports destroyed objects as null.
    /// </summary>
    public class Object
    {
        public string name { get; set; }
    }

    public class Component : Object
    {
        internal bool destroyed;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }

    public class Transform : Component
    {
        Vector3 _position;
        Quaternion _rotation = Quaternion.identity;
        Vector3 _localScale = new Vector3(1, 1, 1);

        public bool hasChanged { get; set; }
        public Vector3 position { get => _position; set { _position = value; hasChanged = true; } }
        public Quaternion rotation { get => _rotation; set { _rotation = value; hasChanged = true; } }
        public Vector3 localScale { get => _localScale; set { _localScale = value; hasChanged = true; } }

        public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }

        /// <summary>The new object joins the scene being built.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        /// <summary>Public array and GUIStyle fields start empty, not null, as the serializer leaves them.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake is called here, unlike Unity, which calls it at once when a script is added
            // to an active object; Awake comes only from Open, after the whole scene is built.
            var component = new T { gameObject = this };
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.GetValue(component) != null) continue;
                if (field.FieldType.IsArray) field.SetValue(component, System.Array.CreateInstance(field.FieldType.GetElementType(), 0));
                else if (field.FieldType == typeof(GUIStyle)) field.SetValue(component, new GUIStyle());
            }
            components.Add(component);
            return component;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

        /// <summary>Invokes the named method, and runs it as a coroutine when it returns an IEnumerator.</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
            if (method.Invoke(this, null) is IEnumerator routine) return StartCoroutine(routine);
            return new Coroutine { done = true };
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

        public static void print(object message) => Debug.Log(message);
    }

    public sealed class Coroutine
    {
        internal bool done;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// The player loop. Scenes are registered by name with how to build them. Each frame: pending
    /// taps (OnMouseDown), Update, coroutines, LateUpdate, OnGUI, then a pending scene load.
    /// </summary>
    public static class Engine
    {
        public const float DeltaTime = 0.02f;

        public struct Drawn
        {
            public string kind, caption;
            public Rect rect;
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public Coroutine handle;
            public object wait;
            public double until;
            public long frame;
        }

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Queue<string> taps = new Queue<string>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static string pendingLoad;
        internal static long frame;
        internal static double time;

        public static string Scene { get; private set; }
        public static bool HasQuit { get; internal set; }
        public static IReadOnlyList<GameObject> Objects => objects;
        /// <summary>What the last OnGUI pass drew, in screen coordinates.</summary>
        public static IReadOnlyList<Drawn> LastPass { get; private set; } = new List<Drawn>();

        public static void Register(string scene, Action build) => scenes[scene] = build;

        /// <summary>Starts the game at this scene.</summary>
        public static void Load(string scene)
        {
            HasQuit = false;
            Open(scene);
        }

        /// <summary>Destroys the old objects, builds the scene, then calls Awake on all and Start on each.</summary>
        static void Open(string scene)
        {
            foreach (var o in objects)
                foreach (var c in o.components) c.destroyed = true;
            objects = new List<GameObject>();
            routines.Clear();
            Scene = scene;
            scenes[scene]();
            var built = objects.ToArray();
            Send(built, "Awake");
            Send(built, "Start");
        }

        public static void Tap(string objectName) => taps.Enqueue(objectName);

        public static void Click(float x, float y) => GUI.Click(x, y);

        /// <summary>Clicks the centre of the button last drawn with this text or texture name.</summary>
        public static bool Press(string caption)
        {
            foreach (var d in LastPass)
            {
                if (d.kind != "button" || d.caption != caption) continue;
                Click(d.rect.x + d.rect.width / 2, d.rect.y + d.rect.height / 2);
                return true;
            }
            return false;
        }

        public static void Frame()
        {
            frame++;
            time = frame * (double)DeltaTime;
            var all = objects.ToArray();
            while (taps.Count > 0)
            {
                var target = GameObject.Find(taps.Dequeue());
                if (target != null) Send(new[] { target }, "OnMouseDown");
            }
            Send(all, "Update");
            foreach (var r in routines.ToArray())
                if (!r.handle.done && !r.owner.destroyed && Ready(r)) Step(r);
            routines.RemoveAll(r => r.handle.done || r.owner.destroyed);
            Send(all, "LateUpdate");
            LastPass = GUI.Pass(() => Send(all, "OnGUI"));
            if (pendingLoad != null)
            {
                var scene = pendingLoad;
                pendingLoad = null;
                Open(scene);
            }
        }

        /// <summary>Runs frames for that much simulated time, or until the game quits.</summary>
        public static void Run(float seconds)
        {
            for (long n = (long)Math.Round(seconds / DeltaTime); n > 0 && !HasQuit; n--) Frame();
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body, handle = new Coroutine() };
            Step(r);
            if (!r.handle.done) routines.Add(r);
            return r.handle;
        }

        static void Step(Routine r)
        {
            if (!r.body.MoveNext())
            {
                r.handle.done = true;
                return;
            }
            r.wait = r.body.Current;
            r.frame = frame;
            if (r.wait is WaitForSeconds w) r.until = time + w.seconds;
        }

        static bool Ready(Routine r)
        {
            if (r.frame >= frame) return false;
            if (r.wait is WaitForSeconds) return time >= r.until - 1e-6;
            if (r.wait is Coroutine c) return c.done;
            return true;
        }

        /// <summary>Calls the message on every live component that has it; an exception is logged, as the engine does.</summary>
        static void Send(GameObject[] targets, string message)
        {
            foreach (var o in targets)
                foreach (var c in o.components.ToArray())
                {
                    if (c.destroyed) continue;
                    var key = (c.GetType(), message);
                    if (!messages.TryGetValue(key, out var method))
                        messages[key] = method = c.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
                    if (method == null) continue;
                    try { method.Invoke(c, null); }
                    catch (TargetInvocationException e) { Console.Error.WriteLine($"{c.GetType().Name}.{message}: {e.InnerException}"); }
                }
        }
    }

    public static class Application
    {
        /// <summary>
        /// This is always false, as in a built player, while Unity reports true when running inside
        /// the editor.
        /// </summary>
        public static bool isEditor => false;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.pendingLoad = name;

        public static void Quit() => Engine.HasQuit = true;
    }

    public static class Time
    {
        /// <summary>
        /// The frame time is fixed at 0.02 for every frame, where Unity's varies with the real
        /// frame time.
        /// </summary>
        public static float deltaTime => Engine.DeltaTime;
        public static float time => (float)Engine.time;
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 480 by 800, while Unity reports the actual screen or window size.
        /// </summary>
        public static int width => 480;
        public static int height => 800;
        public static int sleepTimeout { get; set; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are kept in memory only, for the life of the process, while Unity's PlayerPrefs
        /// are saved to disk and survive between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>
        /// max itself never comes back here, since NextDouble stays below 1, while Unity's float
        /// overload can return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }
}
