// Stands in for the Unity engine: its runtime loop (messages, lifecycle, coroutines, frames,
// scene loads). Plain stand-in; the host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Routine> Routines = new List<Routine>();
        internal static readonly List<Object> DestroyQueue = new List<Object>();
        internal static readonly Dictionary<string, int> Layers = new Dictionary<string, int>();
        internal static Action<string> Out = Console.WriteLine;
        internal static Action<string> BuildScene;
        internal static Func<string, bool> HasScene = n => false;
        internal static float FrameStep = 1f / 60f;
        internal static string PendingLevel;
        internal static bool QuitRequested;
        internal static int Suspend;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        internal static void Log(string line) { Out(line); }

        /// <summary>A component's own fields, from its class up to the engine's base classes.</summary>
        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (var t = type; t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        internal static MethodInfo Find(Type t, string name)
        {
            if (methods.TryGetValue((t, name), out var m)) return m;
            for (var c = t; c != null && m == null; c = c.BaseType)
                foreach (var cand in c.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (cand.Name == name && cand.GetParameters().Length <= 1 && !cand.IsGenericMethodDefinition) { m = cand; break; }
            methods[(t, name)] = m;
            return m;
        }

        /// <summary>Calls a message on one behaviour; exceptions are logged as the engine does.</summary>
        internal static bool Call(MonoBehaviour mb, string name, object arg = null, bool hasArg = false)
        {
            var m = Find(mb.GetType(), name);
            if (m == null) return false;
            var ps = m.GetParameters();
            try
            {
                // A message that returns IEnumerator (Start, say) runs as a coroutine.
                if (m.Invoke(mb, ps.Length == 0 ? null : new[] { hasArg ? arg : null }) is IEnumerator e) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException ex)
            {
                var inner = ex.InnerException ?? ex;
                Log("error: " + mb.GetType().Name + "." + name + ": " + inner.GetType().Name + ": " + inner.Message);
            }
            return true;
        }

        internal static void Send(GameObject go, string name, object arg, bool hasArg)
        {
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed && mb.awoken) Call(mb, name, arg, hasArg);
        }

        internal static void Register(MonoBehaviour mb)
        {
            Behaviours.Add(mb);
            if (Suspend == 0) Refresh(mb);
        }

        /// <summary>Awake once when first active, OnEnable / OnDisable on changes of life.</summary>
        internal static void Refresh(MonoBehaviour mb)
        {
            if (mb.destroyed || Suspend > 0) return;
            var go = mb.gameObject;
            if (!go.activeInHierarchy)
            {
                if (mb.live) { mb.live = false; Call(mb, "OnDisable"); }
                StopAll(mb, null);
                return;
            }
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); if (mb.destroyed) return; }
            bool live = go.activeInHierarchy && mb.enabled;
            if (live && !mb.live) { mb.live = true; Call(mb, "OnEnable"); }
            else if (!live && mb.live) { mb.live = false; Call(mb, "OnDisable"); }
        }

        internal static void RefreshTree(GameObject go)
        {
            if (Suspend > 0) return;
            var list = new List<GameObject>();
            Collect(go, list);
            foreach (var g in list)
                foreach (var c in g.components.ToArray())
                    if (c is MonoBehaviour mb) Refresh(mb);
        }

        internal static void Collect(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (var t in go.transform.children.ToArray()) Collect(t.gameObject, list);
        }

        internal static void RefreshAll()
        {
            foreach (var mb in Behaviours.ToArray()) Refresh(mb);
        }

        internal static void StopAll(MonoBehaviour mb, string name)
        {
            foreach (var r in Routines)
                if (r.owner == mb && (name == null || r.name == name)) r.done = true;
        }

        internal static void Step(Routine r)
        {
            if (r.done) return;
            bool more;
            try { more = r.e.MoveNext(); }
            catch (Exception ex)
            {
                r.done = true;
                Log("error: " + r.owner.GetType().Name + " coroutine: " + ex.GetType().Name + ": " + ex.Message);
                return;
            }
            if (!more) { r.done = true; return; }
            r.frame = Time.frameCount;
            r.wait = r.e.Current;
            if (r.wait is WaitForSeconds w) r.until = Time.gameTime + w.seconds;
        }

        /// <summary>One frame: Start, triggers, Update, coroutines, end of frame, destroys, level.</summary>
        internal static void Frame()
        {
            Time.frameCount++;
            Time.deltaTime = FrameStep * Time.timeScale;
            Time.unscaledDeltaTime = FrameStep;
            Time.gameTime += Time.deltaTime;
            foreach (var mb in Behaviours.ToArray())
                if (mb.live && !mb.started && !mb.destroyed) { mb.started = true; Call(mb, "Start"); }
            // Triggers are checked once per frame, and neither FixedUpdate nor LateUpdate is ever
            // sent. Unity runs physics on its fixed time step and calls both messages.
            Triggers();
            foreach (var mb in Behaviours.ToArray())
                if (mb.live && mb.started && !mb.destroyed) Call(mb, "Update");
            foreach (var r in Routines.ToArray())
            {
                if (r.done || r.wait is WaitForEndOfFrame || r.frame >= Time.frameCount) continue;
                if (r.wait is WaitForSeconds && Time.gameTime + 1e-7 < r.until) continue;
                Step(r);
            }
            foreach (var r in Routines.ToArray())
                if (!r.done && r.wait is WaitForEndOfFrame) Step(r);
            Routines.RemoveAll(r => r.done);
            FlushDestroys();
            if (PendingLevel != null) { var l = PendingLevel; PendingLevel = null; Load(l); }
        }

        internal static void FlushDestroys()
        {
            while (DestroyQueue.Count > 0)
            {
                var q = DestroyQueue.ToArray();
                DestroyQueue.Clear();
                foreach (var o in q) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (o == null) return;
            if (o is GameObject go)
            {
                var list = new List<GameObject>();
                Collect(go, list);
                go.transform.SetParentRaw(null);
                foreach (var g in list)
                    foreach (var c in g.components.ToArray())
                        if (c is MonoBehaviour mb && mb.live) { mb.live = false; Call(mb, "OnDisable"); }
                foreach (var g in list)
                {
                    foreach (var c in g.components.ToArray())
                    {
                        if (c is MonoBehaviour mb) Teardown(mb);
                        c.destroyed = true;
                    }
                    g.destroyed = true;
                    Objects.Remove(g);
                }
            }
            else if (o is Component c)
            {
                if (c is MonoBehaviour mb) { if (mb.live) Call(mb, "OnDisable"); Teardown(mb); }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        static void Teardown(MonoBehaviour mb)
        {
            if (mb.awoken) Call(mb, "OnDestroy");
            StopAll(mb, null);
            Behaviours.Remove(mb);
        }

        /// <summary>Destroys every object not kept across loads, then builds the named scene.</summary>
        internal static void Load(string name)
        {
            if (!HasScene(name)) { Log("no scene named " + name); return; }
            while (true)
            {
                var roots = Objects.FindAll(g => g.transform.parent == null && !g.keep);
                if (roots.Count == 0) break;
                foreach (var g in roots) DestroyNow(g);
            }
            contacts.Clear();
            Application.loadedLevelName = name;
            Suspend++;
            try { BuildScene(name); }
            finally { Suspend--; }
            RefreshAll();
        }

        static void Triggers()
        {
            var cols = new List<Collider2D>();
            foreach (var g in Objects)
                if (g.activeInHierarchy)
                    foreach (var c in g.components)
                        if (c is Collider2D c2 && c2.enabled) cols.Add(c2);
            var now = new HashSet<(Collider2D, Collider2D)>();
            var rbs = new Rigidbody2D[cols.Count];
            for (int i = 0; i < cols.Count; i++) rbs[i] = cols[i].gameObject.GetComponentInParent<Rigidbody2D>();
            var events = new List<(Collider2D, Collider2D, bool)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    // Any overlapping pair with a Rigidbody2D on at least one side gets trigger
                    // messages, and colliders here have no isTrigger flag. In Unity, at least one
                    // collider of the pair must be marked as a trigger.
                    if (rbs[i] == null && rbs[j] == null) continue;
                    if (rbs[i] == rbs[j]) continue;
                    if (!Physics2D.Overlap(cols[i], cols[j])) continue;
                    var key = (cols[i], cols[j]);
                    now.Add(key);
                    events.Add((cols[i], cols[j], contacts.Contains(key)));
                }
            // Pairs that stopped touching just drop out of contacts with no OnTriggerExit2D,
            // unlike Unity, which sends that message when a trigger contact ends.
            contacts = now;
            foreach (var (a, b, stay) in events)
            {
                string msg = stay ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                if (a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy) Send(a.gameObject, msg, b, true);
                if (a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy) Send(b.gameObject, msg, a, true);
            }
        }
    }

    internal class Routine
    {
        internal MonoBehaviour owner;
        internal IEnumerator e;
        internal string name;
        internal object wait;
        internal double until;
        internal int frame;
        internal bool done;
    }
}
