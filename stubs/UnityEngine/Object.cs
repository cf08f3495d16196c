// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// MonoBehaviour), with only the members that the game's scripts call. Engine.cs runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        // As in Unity, a destroyed object compares equal to null.
        static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : !Dead(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Dead(o);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();

        // Takes effect at the end of the frame.
        public static void Destroy(Object o) => Engine.destroyQueue.Add((GameObject)o);

        // A deep copy of a GameObject: children, components and their field values, with references
        // inside the copied hierarchy pointed at the copies.
        public static Object Instantiate(Object original)
        {
            // Every instance field of each component is copied, private ones included, where Unity
            // copies only serialized fields; and only a GameObject is taken, while Unity can also
            // clone from a component.
            var map = new Dictionary<object, object>();
            GameObject copy = ((GameObject)original).Copy(null, map);
            foreach (Component c in map.Values.OfType<Component>())
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out object mapped)) f.SetValue(c, mapped);
            copy.name = original.name + "(Clone)";
            copy.WakeTree();
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = Attach(new Transform());
            Engine.objects.Add(this);
        }

        T Attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            // Deactivating calls no script method here, whereas Unity calls OnDisable.
            WakeTree();
        }

        // Awake (the first time) and OnEnable for each script that this object's activation shows.
        internal void WakeTree()
        {
            if (!activeInHierarchy || Engine.loading) return;
            foreach (GameObject g in Tree().Where(g => g.activeInHierarchy).ToList())
                foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) Engine.Wake(b);
        }

        internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component c = Attach((Component)Activator.CreateInstance(type));
            if (c is MonoBehaviour b && !Engine.loading && activeInHierarchy) Engine.Wake(b);
            return c;
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        /// <summary>
        /// A tag that no object carries gives an empty array here, whereas Unity throws for a tag
        /// that is not defined in the project.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();

        internal GameObject Copy(Transform parent, Dictionary<object, object> map)
        {
            var g = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            map[this] = g;
            g.transform.parent = parent;
            g.transform.position = transform.position;
            g.transform.localScale = transform.localScale;
            map[transform] = g.transform;
            foreach (Component c in components.Where(c => !(c is Transform)))
            {
                map[c] = g.Attach((Component)c.Clone());
            }
            foreach (Transform child in transform.children) child.gameObject.Copy(g.transform, map);
            return g;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal virtual object Clone() => MemberwiseClone();
    }

    public class Transform : Component, IEnumerable
    {
        Vector3 local;
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        // A child keeps its offset from its parent (scale and rotation aside).
        public Vector3 position
        {
            get => up == null ? local : up.position + local;
            set => local = up == null ? value : value - up.position;
        }

        public Transform parent
        {
            get => up;
            set
            {
                Vector3 p = position;
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
                position = p;
            }
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        // The first part runs at once; the rest after each WaitForSeconds, in scaled time.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            if (Engine.Run(this, c.Step)) Engine.coroutines.Add(c);
            return c;
        }

        internal override object Clone()
        {
            var copy = (MonoBehaviour)base.Clone();
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        float wait;

        internal bool Step()
        {
            if (!routine.MoveNext()) return false;
            // Any yielded value other than WaitForSeconds resumes on the next frame, so a yielded
            // Coroutine is not waited on here, unlike Unity.
            wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
            return true;
        }

        // Stops for good once its owner is destroyed or inactive.
        internal bool Tick()
        {
            if (!owner || !owner.gameObject.activeInHierarchy) return false;
            wait -= Time.deltaTime;
            return wait > 0f || Step();
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
