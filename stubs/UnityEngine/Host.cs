// Stand-in for the Unity player loop: the host entry that the example and the tests use to load the
// scenes they build, run frames and feed input. Not part of Unity's own API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Invocation { public MonoBehaviour owner; public string method; public float due, repeat; }
        class Routine { public MonoBehaviour owner; public IEnumerator body; public float resume; }

        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        internal static int pendingLevel = -1;
        internal static AsyncOperation pendingAsync;

        /// <summary>Errors thrown by the scripts, logged and passed over as the Unity player does.</summary>
        public static readonly List<string> Errors = new List<string>();

        /// <summary>Starts the player: preferences kept in the named file, or in memory when null.</summary>
        public static void Start(string prefsFile)
        {
            Clear();
            pendingLevel = -1;
            Errors.Clear();
            PlayerPrefs.Use(prefsFile);
        }

        // Drops the scene's objects and everything they had pending.
        static void Clear()
        {
            foreach (GameObject go in objects.ToList()) Discard(go);
            objects.Clear();
            invokes.Clear();
            routines.Clear();
            destroys.Clear();
            pendingAsync = null;
        }

        public static void Register(int index, Action build) { builders[index] = build; }

        public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }
        public static IEnumerable<KeyValuePair<string, object>> Prefs { get { return PlayerPrefs.All; } }

        public static void Load(int index)
        {
            Clear();
            Application.loadedLevel = index;
            builders[index]();
            Console.WriteLine("level " + index + " loaded");
        }

        public static void Touch(float x, float y, TouchPhase phase = TouchPhase.Began) { Input.touchList.Add(new Touch { position = new Vector2(x, y), phase = phase, fingerId = Input.touchList.Count }); }
        public static void Mouse(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); Input.mouseDown = true; }
        public static void Key(KeyCode key) { Input.keyDown = key; }

        /// <summary>Runs one frame that lasts the given seconds of real time.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;

            List<MonoBehaviour> live = Behaviours();
            // Awake runs at the first frame that finds the object active, not at the moment the
            // object is created or its scene loads, as it does in Unity.
            foreach (MonoBehaviour b in live)
                if (!b.awoken && b.gameObject.activeInHierarchy) { b.awoken = true; Call(b, "Awake"); }
            foreach (MonoBehaviour b in live)
                if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
            // FixedUpdate runs exactly once per frame here, however long the frame is, whereas
            // Unity runs it on a fixed timestep, zero or several times in one frame.
            foreach (string message in new[] { "FixedUpdate", "Update" })
                foreach (MonoBehaviour b in live)
                    if (b.started && Runs(b)) Call(b, message);

            foreach (Invocation i in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
            {
                if (!invokes.Contains(i)) continue;
                if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
                if (!i.owner.destroyed) Call(i.owner, i.method);
            }

            foreach (Routine r in routines.ToList())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
                if (r.resume <= Time.time && r.resume >= 0) Step(r);
                else if (r.resume < 0) r.resume = Time.time;
            }

            foreach (NavMeshAgent agent in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<NavMeshAgent>()).ToList())
                agent.Step(Time.deltaTime);

            // OnGUI is called once per frame, after invokes, coroutines and agents; Unity calls it
            // once or more per frame, once for each GUI event.
            foreach (MonoBehaviour b in live)
                if (b.started && Runs(b)) Call(b, "OnGUI");

            foreach (var d in destroys.Where(d => d.Value <= Time.time).ToList())
            {
                destroys.Remove(d);
                if (d.Key is GameObject go) { Discard(go); objects.Remove(go); }
                else if (d.Key is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }

            Input.touchList.Clear();
            Input.mouseDown = false;
            Input.keyDown = KeyCode.None;

            if (pendingAsync != null)
            {
                // Progress climbs by a quarter each frame, so an async load always completes on
                // its fourth frame, unlike Unity, where progress follows the actual loading.
                pendingAsync.progress = Math.Min(1f, pendingAsync.progress + 0.25f);
                if (pendingAsync.progress >= 1f) pendingLevel = pendingAsync.level;
            }
            if (pendingLevel >= 0)
            {
                int level = pendingLevel;
                pendingLevel = -1;
                Load(level);
            }
        }

        static bool Runs(MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Discard(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform child in go.transform.children.ToList()) { Discard(child.gameObject); objects.Remove(child.gameObject); }
            go.transform.parent = null;
        }

        // A later request for an object already due to go adds nothing (scripts repeat it every frame).
        internal static void DestroyLater(Object obj, float delay)
        {
            float due = Time.time + delay;
            if (!destroys.Any(d => ReferenceEquals(d.Key, obj) && d.Value <= due))
                destroys.Add(new KeyValuePair<Object, float>(obj, due));
        }

        internal static void Schedule(MonoBehaviour owner, string method, float delay, float repeat)
        {
            invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + delay, repeat = repeat });
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine r)
        {
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Log(r.owner, "coroutine", e); more = false; }
            if (!more) { routines.Remove(r); return; }
            // A wait of 0 seconds, or a plain yield, resumes on the next frame.
            r.resume = r.body.Current is WaitForSeconds w && w.seconds > 0 ? Time.time + w.seconds : -1f;
        }

        // Calls a message on every MonoBehaviour of the object that has it, as SendMessage does.
        internal static void Send(GameObject go, string method)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Call(b, method);
        }

        static void Call(MonoBehaviour b, string method)
        {
            Type type = b.GetType();
            if (!methods.TryGetValue((type, method), out MethodInfo info))
            {
                for (Type t = type; t != null && info == null; t = t.BaseType)
                    info = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[(type, method)] = info;
            }
            if (info == null) return;
            try
            {
                object result = info.Invoke(b, null);
                if (result is IEnumerator routine) StartRoutine(b, routine);
            }
            catch (TargetInvocationException e) { Log(b, method, e.InnerException); }
        }

        static void Log(MonoBehaviour b, string method, Exception e)
        {
            string line = e.GetType().Name + " in " + b.GetType().Name + "." + method + ": " + e.Message;
            Errors.Add(line);
            Console.Error.WriteLine(line);
        }
    }
}
