// Stand-in for the Unity engine's player loop, the part that the console host drives: it loads
// scenes, runs fixed-step frames (Awake/OnEnable, Start, Update, coroutines, OnGUI, then the end of
// the frame), sends taps and records what happened.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static float step = 0.02f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        // What happened (scene loaded, URL opened, quit, calls to outside services), for the host.
        public static readonly List<string> events = new List<string>();
        // Exceptions thrown by the scripts; like Unity, the engine logs them and goes on.
        public static readonly List<string> errors = new List<string>();
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string scene;
        public static bool quit;
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        internal static string pendingLevel;
        internal static bool loading;
        static GameObject tapped;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // The old scene goes (static fields stay), the named one is built, then its active scripts wake.
        public static void LoadScene(string name)
        {
            foreach (GameObject g in objects.ToList()) Kill(g);
            coroutines.Clear();
            loading = true;
            scenes[name]();
            loading = false;
            scene = name;
            foreach (MonoBehaviour b in Scripts().Where(b => b.gameObject.activeInHierarchy)) Wake(b);
            events.Add("scene loaded: " + name);
        }

        public static void Frame()
        {
            Time.deltaTime = step * Time.timeScale;
            foreach (MonoBehaviour b in Scripts().Where(b => !b.started && Live(b)))
            {
                b.started = true;
                Send(b, "Start");
            }
            if (tapped != null && tapped.activeInHierarchy)
                foreach (MonoBehaviour b in tapped.components.OfType<MonoBehaviour>().ToList()) Send(b, "OnMouseUp");
            tapped = null;
            foreach (MonoBehaviour b in Scripts().Where(b => b.started && Live(b))) Send(b, "Update");
            foreach (Coroutine c in coroutines.ToList())
                if (!Run(c.owner, c.Tick)) coroutines.Remove(c);
            GUI.drawn.Clear();
            foreach (MonoBehaviour b in Scripts().Where(b => b.started && Live(b))) Send(b, "OnGUI");
            GUI.click = null;
            Input.down = Input.up = false;
            foreach (GameObject g in destroyQueue) Kill(g);
            destroyQueue.Clear();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                LoadScene(level);
            }
        }

        // OnMouseUp on the active object of that name in the next frame, after Start; false when
        // there is none.
        public static bool Tap(string name)
        {
            tapped = GameObject.Find(name);
            return tapped != null;
        }

        // The mouse for the next frame, at a screen point.
        public static void Mouse(Vector3 screen, bool down, bool held, bool up)
        {
            Input.mousePosition = screen;
            Input.down = down;
            Input.held = held;
            Input.up = up;
        }

        // A GUI click at a screen point (GUI coordinates, y down) for the next frame.
        public static void Click(Vector2 point) => GUI.click = point;

        public static bool Tappable(GameObject g) => g.activeInHierarchy && g.components.Any(c => Find(c.GetType(), "OnMouseUp") != null);

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            Send(b, "OnEnable");
        }

        static IEnumerable<MonoBehaviour> Scripts() => objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList());

        static bool Live(MonoBehaviour b) => b && b.gameObject.activeInHierarchy;

        // A message method by name, public or private, the most derived first.
        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; m == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return methods[(type, name)] = m;
        }

        static void Send(MonoBehaviour b, string name)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m != null) Run(b, () => { m.Invoke(b, null); return true; });
        }

        internal static bool Run(MonoBehaviour b, Func<bool> action)
        {
            try
            {
                return action();
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException t) e = t.InnerException;
                errors.Add(b.GetType().Name + " on " + b.name + ": " + e);
                return false;
            }
        }

        // The scripts destroy only whole objects, with their children.
        static void Kill(GameObject g)
        {
            foreach (GameObject part in g.Tree().ToList())
            {
                part.destroyed = true;
                part.components.ForEach(c => c.destroyed = true);
                objects.Remove(part);
            }
            g.transform.parent = null;
        }
    }
}
