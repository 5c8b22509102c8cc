// Stand-in for the Unity player loop (host API, not Unity's): steps frames, runs the lifecycle messages, keeps and clears the world.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal sealed class Invocation { public MonoBehaviour owner; public string method; public double due; public float rate; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly Dictionary<string, Object> registry = new Dictionary<string, Object>();
        internal static event Action<float, float> Frame;
        internal static event Action Cleared;
        static readonly HashSet<int> pressed = new HashSet<int>();
        static double fixedTime;
        const double Eps = 1e-6;

        public static void Step(float dt = 0.02f)
        {
            Input.down.UnionWith(pressed);
            pressed.Clear();
            Time.Advance(dt);
            var live = Live().ToList();
            foreach (var c in live)
                if (!c.started && IsLive(c)) { c.started = true; Call(c, "Start"); }
            fixedTime += Time.deltaTime;
            Time.inFixed = true;
            for (; fixedTime >= Time.fixedDeltaTime - Eps; fixedTime -= Time.fixedDeltaTime)
                foreach (var c in live) if (c.started && IsLive(c)) Call(c, "FixedUpdate");
            Time.inFixed = false;
            foreach (var c in live) if (c.started && IsLive(c)) Call(c, "Update");
            RunInvokes();
            RunRoutines();
            Frame?.Invoke(Time.deltaTime, dt);
            foreach (var c in live) if (c.started && IsLive(c)) Call(c, "LateUpdate");
            var due = destroys.Where(d => d.due <= Time.t + Eps).ToList();
            destroys.RemoveAll(d => d.due <= Time.t + Eps);
            foreach (var d in due) DestroyNow(d.obj);
            Input.down.Clear();
        }

        public static void Run(float seconds, float dt = 0.02f)
        {
            for (double end = Time.ut + seconds; Time.ut + Eps < end;) Step(dt);
        }

        public static void Register(string path, Object asset)
        {
            if (string.IsNullOrEmpty(asset.name)) asset.name = path.Substring(path.LastIndexOf('/') + 1);
            if (asset is GameObject g)
            {
                foreach (var t in g.GetComponentsInChildren<Transform>(true))
                {
                    t.gameObject.isAsset = true;
                    objects.Remove(t.gameObject);
                }
                g.active = true;
            }
            registry[path] = asset;
        }

        public static void PressMouse(int button = 0) => pressed.Add(button);

        public static void RaiseEvent(EventType type, Vector2 delta = default)
        {
            Event.current = new Event { type = type, delta = delta };
            // Each component's OnGUI gets only the given event, with no Layout pass before it as
            // Unity gives.
            foreach (var c in Live().ToList()) if (IsLive(c)) Call(c, "OnGUI");
            Event.current = null;
        }

        public static void Reset()
        {
            foreach (var g in objects.ToArray()) if (g.transform.parentT is null) DestroyNow(g);
            objects.Clear();
            destroys.Clear();
            invokes.Clear();
            routines.Clear();
            registry.Clear();
            Resources.cache.Clear();
            PlayerPrefs.DeleteAll();
            Time.Clear();
            fixedTime = 0;
            pressed.Clear();
            Input.down.Clear();
            Event.current = null;
            Application.loadedLevelName = "";
            Cleared?.Invoke();
        }

        static IEnumerable<Component> Live() => objects.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToArray());
        static bool IsLive(Component c) => c.awoken && !c.destroyed && !(c is Transform) && !c.go.isAsset && (c is not Behaviour b || b.enabled) && c.go.activeInHierarchy;

        static void RunInvokes()
        {
            foreach (var i in invokes.OrderBy(i => i.due).ToList())
            {
                if (!invokes.Contains(i) || i.due > Time.t + Eps) continue;
                if (i.owner.destroyed) { invokes.Remove(i); continue; }
                if (i.rate < 0) invokes.Remove(i);
                else i.due = Math.Max(i.due + i.rate, Time.t + (i.rate == 0 ? Eps : 0));
                var m = FindMethod(i.owner.GetType(), i.method);
                if (m == null) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
                else Invoke(m, i.owner, null);
            }
        }

        static void RunRoutines()
        {
            foreach (var co in routines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
                if (co.waitFor != null ? !co.waitFor.done : Time.frameCount < co.frame || Time.t + Eps < co.until) continue;
                Resume(co);
            }
            routines.RemoveAll(c => c.done);
        }

        internal static void Resume(Coroutine co)
        {
            co.waitFor = null; co.until = 0; co.frame = Time.frameCount + 1;
            while (co.stack.Count > 0 && !co.done)
            {
                var it = co.stack.Peek();
                bool more;
                try { more = it.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); co.done = true; break; }
                if (!more) { co.stack.Pop(); continue; }
                switch (it.Current)
                {
                    case WaitForSeconds w: co.until = Time.t + w.seconds; return;
                    case Coroutine c: co.waitFor = c; return;
                    case IEnumerator e: co.stack.Push(e); continue;
                    default: return;
                }
            }
            co.done = true;
        }

        internal static List<(GameObject g, bool was)> Snapshot(GameObject root) =>
            root.GetComponentsInChildren<Transform>(true).Select(t => (t.gameObject, t.gameObject.activeInHierarchy)).ToList();

        internal static void Apply(List<(GameObject g, bool was)> snap)
        {
            foreach (var (g, was) in snap)
            {
                if (g.destroyed || g.isAsset || g.activeInHierarchy == was) continue;
                foreach (var c in g.components.ToArray())
                    if (was) Disable(c); else Enable(c);
            }
        }

        internal static void Activate(GameObject root) => Apply(root.GetComponentsInChildren<Transform>(true).Select(t => (t.gameObject, false)).ToList());

        internal static void Enable(Component c)
        {
            if (c is Transform || c.destroyed) return;
            if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
            if (!c.destroyed && c.go.activeInHierarchy && (c is not Behaviour b || b.enabled)) Call(c, "OnEnable");
        }

        static void Disable(Component c)
        {
            if (c.awoken && !(c is Transform) && (c is not Behaviour b || b.enabled)) Call(c, "OnDisable");
            foreach (var co in routines) if (co.owner == (object)c) co.done = true;
        }

        internal static void DestroyNow(Object o)
        {
            if (o is null || o.destroyed) return;
            if (o is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
            if (o is GameObject g)
            {
                var all = g.GetComponentsInChildren<Transform>(true).Select(t => t.gameObject).ToList();
                foreach (var x in all.Where(x => x.activeInHierarchy && !x.isAsset).ToList())
                    foreach (var c in x.components.ToArray()) Disable(c);
                g.transform.parentT?.children.RemoveAll(t => ReferenceEquals(t, g.transform));
                g.transform.parentT = null;
                foreach (var x in all)
                {
                    objects.RemoveAll(y => ReferenceEquals(y, x));
                    foreach (var c in x.components.ToArray())
                        if (c.awoken && !(c is Transform) && !x.isAsset) Call(c, "OnDestroy");
                    foreach (var c in x.components) c.destroyed = true;
                    x.destroyed = true;
                }
            }
            else if (o is Component c)
            {
                if (c.go.activeInHierarchy) Disable(c);
                if (c.awoken) Call(c, "OnDestroy");
                c.go.components.RemoveAll(k => ReferenceEquals(k, c));
            }
            o.destroyed = true;
        }

        /// <summary>
        /// The objects are destroyed at once and no scene content is loaded, whereas Unity finishes
        /// the switch on the next frame and builds the new scene there.
        /// </summary>
        internal static void LoadLevel(string name)
        {
            foreach (var g in objects.ToArray())
                if (g.transform.parentT is null && !g.keep) DestroyNow(g);
            Application.loadedLevelName = name;
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && t != typeof(object) && found == null; t = t.BaseType)
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return methods[(type, name)] = found;
        }

        internal static void Call(object target, string message)
        {
            var m = FindMethod(target.GetType(), message);
            if (m != null) Invoke(m, target, null);
        }

        internal static object Invoke(MethodInfo m, object target, object[] args)
        {
            try
            {
                var r = m.Invoke(target, args);
                if (r is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
                return r;
            }
            catch (Exception e) { Debug.LogException(e is TargetInvocationException t ? t.InnerException : e); return null; }
        }
    }
}
