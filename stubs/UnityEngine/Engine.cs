// Stand-in for the Unity engine's player loop: scenes, messages, coroutines, invokes, 2D trigger
// contacts and destruction. The start (host/) and the tests drive it through the members marked
// "for the start".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        internal static string activeScene = "", pendingScene;
        internal static bool Building;
        internal static Touch[] touches = new Touch[0];
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        class Routine { public MonoBehaviour owner; public IEnumerator body; public double resumeAt; }

        /// <summary>For the start: the fixed step of one frame, in seconds.</summary>
        public static float FixedStep = 1f / 30f;
        /// <summary>For the start: set once Application.Quit has run.</summary>
        public static bool QuitRequested;
        /// <summary>For the start and tests: exceptions thrown by the scripts' messages.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>For the start: the builder that creates a scene's objects.</summary>
        public static void RegisterScene(string name, Action builder) { builders[name] = builder; }

        /// <summary>For the start and tests: forget every object and scene (a fresh process).</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToList()) Kill(g);
            objects.Clear(); destroys.Clear(); routines.Clear(); contacts.Clear();
            activeScene = ""; pendingScene = null; QuitRequested = false; Errors.Clear();
            Time.time = 0f; touches = new Touch[0]; keysUp.Clear();
        }

        /// <summary>For the start: touches that begin in the next frame.</summary>
        public static void Touch(int count)
        {
            touches = Enumerable.Range(0, count).Select(i => new Touch { phase = TouchPhase.Began }).ToArray();
        }

        /// <summary>For the start: a key released in the next frame.</summary>
        public static void KeyUp(KeyCode key) { keysUp.Add(key); }

        internal static void Register(GameObject go) { go.registered = true; objects.Add(go); }
        /// <summary>For the start: every object of the loaded scenes, active or not.</summary>
        public static IEnumerable<GameObject> Live() { return objects.Where(o => !o.destroyed).ToList(); }

        /// <summary>For the start: runs one frame of the player loop.</summary>
        public static void Frame()
        {
            // Every frame lasts exactly FixedStep, where Unity's deltaTime is the real time the
            // last frame took.
            Time.deltaTime = FixedStep;
            if (pendingScene != null) SwitchScene();
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.awoken && b.enabled && b.gameObject.activeInHierarchy && !Dying(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.enabled && b.gameObject.activeInHierarchy && !Dying(b)) Send(b, "Update");
            RunInvokes();
            RunRoutines();
            // Trigger and collision messages come after Update and the coroutines here; Unity's
            // physics step sends them before Update, and this loop sends no FixedUpdate or
            // LateUpdate at all.
            RunContacts();
            RunDestroys();
            PlayerPrefs.Flush();
            touches = new Touch[0];
            keysUp.Clear();
            Time.time += FixedStep;
        }

        /// <summary>An object destroyed in this frame gets no further Start or Update.</summary>
        static bool Dying(MonoBehaviour b)
        {
            return b.destroyed || destroys.Any(d => d.Value <= Time.time && (d.Key == b || d.Key == b.gameObject));
        }

        static List<MonoBehaviour> Behaviours()
        {
            return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        static void SwitchScene()
        {
            string name = pendingScene;
            pendingScene = null;
            List<GameObject> leaving = Live().Where(g => !g.transform.root.gameObject.persistent).ToList();
            foreach (GameObject g in leaving.Where(g => g.activeInHierarchy)) SendAll(g, "OnDisable");
            foreach (GameObject g in leaving) Kill(g);
            activeScene = name;
            int first = objects.Count;
            Building = true;
            try { builders[name](); }
            finally { Building = false; }
            foreach (GameObject g in objects.Skip(first).ToList()) Wake(g);
        }

        internal static void Wake(GameObject go)
        {
            foreach (GameObject g in go.transform.Tree().ToList())
                if (g.activeInHierarchy)
                    foreach (Component c in g.components.ToList()) Awake(c);
        }

        internal static void Awake(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || b.awoken || b.destroyed) return;
            b.awoken = true;
            // No OnEnable follows, unlike Unity, which calls it right after Awake on an enabled
            // behaviour.
            Send(b, "Awake");
        }

        internal static GameObject Copy(GameObject source)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            Building = true;
            GameObject copy;
            try { copy = CopyTree(source, map); }
            finally { Building = false; }
            foreach (KeyValuePair<Object, Object> pair in map.ToList())
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            if (copy.activeInHierarchy) Wake(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.activeSelfValue = source.activeSelfValue;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.rotation = source.transform.rotation;
            foreach (Component c in source.components.Skip(1)) map[c] = copy.AddComponent(c.GetType());
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CopyTree(child.gameObject, map);
                childCopy.transform.parent = copy.transform;
                childCopy.transform.localPosition = child.localPosition;
                childCopy.name = child.gameObject.name;
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Every field except readonly ones is copied, private and unserialized ones
                    // included, and references stay shared unless they map to a copied object;
                    // Unity's Instantiate copies only serialized fields.
                    if (f.Name == "gameObject" || f.IsInitOnly) continue;
                    object value = f.GetValue(from);
                    if (value is Object o && map.TryGetValue(o, out Object mapped)) value = mapped;
                    f.SetValue(to, value);
                }
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            destroys.Add(new KeyValuePair<Object, double>(obj, Time.time + t));
        }

        static void RunDestroys()
        {
            foreach (KeyValuePair<Object, double> d in destroys.Where(d => d.Value <= Time.time + 1e-6).ToList())
            {
                destroys.Remove(d);
                if (d.Key.destroyed) continue;
                if (d.Key is GameObject go)
                {
                    if (go.activeInHierarchy) SendAll(go, "OnDisable");
                    // Only OnDisable is sent before the object goes; Unity also calls OnDestroy on
                    // each of its behaviours, which this stub never sends.
                    Kill(go);
                }
                else if (d.Key is Component c)
                {
                    if (c is MonoBehaviour b && b.awoken && c.gameObject.activeInHierarchy) Send(b, "OnDisable");
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
        }

        static void Kill(GameObject go)
        {
            foreach (GameObject g in go.transform.Tree().ToList())
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
            if (!ReferenceEquals(go.transform.parent, null)) go.transform.parent.children.Remove(go.transform);
            objects.RemoveAll(o => o.destroyed);
        }

        internal static void SendAll(GameObject go, string message, params object[] args)
        {
            foreach (GameObject g in go.transform.Tree().ToList())
                foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
                    if (b.awoken) Send(b, message, args);
        }

        static void SendOwn(GameObject go, string message, object arg)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                if (b.awoken && !b.destroyed) Send(b, message, arg);
        }

        /// <summary>Sends a message to every active behaviour, as the engine does for application events.</summary>
        internal static void Broadcast(string message, params object[] args)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.awoken && b.gameObject.activeInHierarchy) Send(b, message, args);
        }

        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = null;
            for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
            if (m == null) return;
            try
            {
                object result = m.Invoke(b, args);
                if (result is IEnumerator routine) Step(b, routine);
            }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        static void Report(Exception e)
        {
            Errors.Add(e);
            Console.WriteLine("log: exception " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
        }

        internal static void Step(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            Advance(r);
        }

        static void Advance(Routine r)
        {
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            routines.Remove(r);
            if (!more) return;
            object current = r.body.Current;
            // Any yielded value other than WaitForSeconds, including a nested IEnumerator or
            // WaitForEndOfFrame, just waits one frame; Unity waits for a yielded coroutine to
            // finish.
            r.resumeAt = current is WaitForSeconds w ? Time.time + w.seconds : Time.time + FixedStep / 2;
            routines.Add(r);
        }

        static void RunRoutines()
        {
            foreach (Routine r in routines.ToList())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
                if (r.resumeAt <= Time.time + 1e-6) Advance(r);
            }
        }

        static void RunInvokes()
        {
            foreach (MonoBehaviour b in Behaviours())
                for (int i = 0; i < b.invokes.Count; i++)
                {
                    KeyValuePair<string, float> inv = b.invokes[i];
                    float left = inv.Value - Time.deltaTime;
                    if (left > 1e-6) { b.invokes[i] = new KeyValuePair<string, float>(inv.Key, left); continue; }
                    b.invokes.RemoveAt(i--);
                    Send(b, inv.Key);
                }
        }

        static void RunContacts()
        {
            List<Collider2D> colliders = Live().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (!a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (contacts.Contains((a, b))) continue;
                    // Only Enter messages are sent, never Stay or Exit, and no Rigidbody2D is
                    // needed; Unity sends trigger and collision messages only when one collider of
                    // the pair has a Rigidbody2D.
                    if (a.isTrigger || b.isTrigger)
                    {
                        SendOwn(a.gameObject, "OnTriggerEnter2D", b);
                        SendOwn(b.gameObject, "OnTriggerEnter2D", a);
                    }
                    else
                    {
                        SendOwn(a.gameObject, "OnCollisionEnter2D", new Collision2D(b));
                        SendOwn(b.gameObject, "OnCollisionEnter2D", new Collision2D(a));
                    }
                }
            contacts.Clear();
            contacts.UnionWith(now);
        }
    }
}
