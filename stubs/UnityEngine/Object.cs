// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): no rendering, only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's object model in memory: destroying, activating and waking go through
    /// Engine, and a GameObject keeps its components in a list whose first entry is its Transform.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            Engine.ScheduleDestroy(obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.persistent = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            GameObject copy = Engine.Copy(source);
            if (original is GameObject) return copy as T;
            return copy.GetComponent(original.GetType()) as T;
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Engine.Live())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public override string ToString() { return name; }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool activeSelfValue = true;
        internal bool persistent;
        internal bool registered;
        internal readonly List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool register)
        {
            this.name = name;
            AddComponent<Transform>();
            if (register) Engine.Register(this);
        }

        /// <summary>For the start and tests: an object kept as a prefab, outside every scene.</summary>
        public static GameObject Prefab(string name) { return new GameObject(name, false); }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return activeSelfValue; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelfValue) return false;
                Transform p = transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            List<GameObject> before = transform.Tree().Where(g => g.activeInHierarchy).ToList();
            activeSelfValue = value;
            if (!registered) return;
            if (value) { if (!Engine.Building) Engine.Wake(this); }
            else foreach (GameObject g in before) Engine.SendAll(g, "OnDisable");
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.name = name;
            c.gameObject = this;
            components.Add(c);
            if (registered && !Engine.Building && activeInHierarchy) Engine.Awake(c);
            return c;
        }

        public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public T GetComponentInChildren<T>() where T : class
        {
            foreach (GameObject g in transform.Tree())
                if (g.activeInHierarchy || g == this)
                {
                    T c = g.GetComponent<T>();
                    if (c != null) return c;
                }
            return null;
        }

        /// <summary>
        /// Matches the whole name of an active live object only, whereas Unity's GameObject.Find
        /// also accepts a hierarchy path separated by slashes.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.Live())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();
        internal readonly List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();

        /// <summary>
        /// Hands the routine to Engine.Step and returns null, whereas Unity returns a Coroutine
        /// handle that StopCoroutine accepts.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Step(this, routine);
            return null;
        }

        public void Invoke(string methodName, float time)
        {
            invokes.Add(new KeyValuePair<string, float>(methodName, time));
        }
        public bool IsInvoking(string methodName) { return invokes.Any(i => i.Key == methodName); }
        public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.Key == methodName); }
    }

    public class Coroutine { }

    public class Transform : Component
    {
        private Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentValue; }
            set
            {
                Vector3 world = position;
                if (!ReferenceEquals(parentValue, null)) parentValue.children.Remove(this);
                parentValue = value;
                if (!ReferenceEquals(value, null)) value.children.Add(this);
                localPosition = world - (value == null ? Vector3.zero : value.position);
            }
        }

        /// <summary>
        /// Adds the parent's world position to localPosition and ignores the parents' rotation and
        /// scale, which Unity applies when converting between local and world positions.
        /// </summary>
        public Vector3 position
        {
            get { return (parentValue == null ? Vector3.zero : parentValue.position) + localPosition; }
            set { localPosition = value - (parentValue == null ? Vector3.zero : parentValue.position); }
        }

        public Transform root { get { return parentValue == null ? this : parentValue.root; } }
        public int childCount { get { return children.Count(c => c != null); } }

        /// <summary>
        /// Only adds to the stored Euler angles and leaves the quaternion's x, y, z and w
        /// unchanged, whereas Unity's Rotate turns the rotation itself.
        /// </summary>
        public void Rotate(Vector3 eulers)
        {
            Vector3 e = rotation.eulerAngles + eulers;
            rotation.eulerAngles = e;
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return gameObject;
            foreach (Transform c in children.ToList())
                foreach (GameObject g in c.Tree()) yield return g;
        }
    }
}
