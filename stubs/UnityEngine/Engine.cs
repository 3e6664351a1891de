// Stand-in for the Unity player's running part. Each frame it calls the scripts' messages (Awake and OnEnable on
// activation, Start once, Update, LateUpdate, OnDisable), runs coroutines, moves rigidbodies and navigation
// agents, advances animators and timelines, sends trigger and collision messages for colliders that begin, go on
// or stop overlapping, tells renderers' scripts when they come into or go out of a camera's view, and at the frame's
// end carries out destroys and scene loads. Step is the host's hook that Unity's own loop would be.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static List<MonoBehaviour> loading;

        /// <summary>Builds a scene as Unity loads one: every object and field is in place before the first
        /// Awake, which then runs for the scene's behaviours in the order they were made.</summary>
        internal static void Load(Action build)
        {
            loading = new List<MonoBehaviour>();
            try { build(); }
            finally
            {
                List<MonoBehaviour> woken = loading;
                loading = null;
                foreach (MonoBehaviour mb in woken) Wake(mb);
            }
        }

        /// <summary>Makes a component as Unity does: by its parameterless constructor where it has one, and with
        /// its serialized lists, arrays, strings and [Serializable] objects made empty where they are null.</summary>
        internal static Component Create(Type type)
        {
            bool hasConstructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
            var c = (Component)(hasConstructor ? Activator.CreateInstance(type, true) : RuntimeHelpers.GetUninitializedObject(type));
            foreach (FieldInfo f in Object.SerializedFields(type))
            {
                Type t = f.FieldType;
                if (f.GetValue(c) != null) continue;
                if (t == typeof(string)) f.SetValue(c, "");
                else if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(t));
                else if (t.IsClass && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false)
                    && t.GetConstructor(Type.EmptyTypes) != null)
                    f.SetValue(c, Activator.CreateInstance(t));
            }
            return c;
        }

        /// <summary>Calls the message on the component if its class declares it; only the most derived declaration,
        /// public or not, runs.</summary>
        internal static bool Call(Component c, string message, params object[] args)
        {
            Type type = c.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == message && mi.GetParameters().Length <= args.Length) { m = mi; break; }
                messages[(type, message)] = m;
            }
            if (m == null) return false;
            object result;
            try { result = m.Invoke(c, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            if (result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
            return true;
        }

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour mb) Wake(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (loading != null) { if (!loading.Contains(mb)) loading.Add(mb); return; }
            if (!mb || !mb.gameObject.activeInHierarchy) return;
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (mb && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        internal static void Activated(GameObject g)
        {
            foreach (MonoBehaviour mb in g.GetComponentsInChildren<MonoBehaviour>()) Wake(mb);
            foreach (Playables.PlayableDirector director in g.GetComponentsInChildren<Playables.PlayableDirector>()) director.time = 0;
        }
        internal static void Deactivated(GameObject g)
        {
            foreach (MonoBehaviour mb in g.GetComponentsInChildren<MonoBehaviour>(true))
            {
                if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
                StopCoroutines(mb);
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!(b is MonoBehaviour mb)) return;
            if (!mb.enabled) { if (mb.awoken) Call(mb, "OnDisable"); }
            else Wake(mb);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines) if (co.owner == (object)owner) co.done = true;
        }

        static void Advance(Coroutine co)
        {
            if (!co.owner || !co.owner.gameObject.activeInHierarchy) { co.done = true; return; }
            if (Time.time < co.waitUntil) return;
            if (!co.routine.MoveNext()) { co.done = true; return; }
            co.waitUntil = co.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
        }

        internal static void DestroyLater(Object obj, float t) { destroys.Add((obj, Time.time + t)); }

        /// <summary>The host's hook: runs one frame of deltaTime seconds (scaled by Time.timeScale).</summary>
        public static void Step(float deltaTime)
        {
            Time.unscaledDeltaTime = deltaTime;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.frameCount++;
            var live = new List<MonoBehaviour>();
            foreach (GameObject g in GameObject.all.ToArray())
                if (g.transform.parent == null && g.activeInHierarchy) live.AddRange(g.GetComponentsInChildren<MonoBehaviour>());
            foreach (MonoBehaviour mb in live) Started(mb);
            foreach (MonoBehaviour mb in live)
                if (mb && mb.enabled && mb.started && mb.gameObject.activeInHierarchy) Call(mb, "Update");
            foreach (Coroutine co in coroutines.ToArray()) if (!co.done) Advance(co);
            coroutines.RemoveAll(co => co.done);
            Simulate();
            foreach (MonoBehaviour mb in live)
                if (mb && mb.enabled && mb.started && mb.gameObject.activeInHierarchy) Call(mb, "LateUpdate");
            Render();
            foreach (var d in destroys.ToArray())
                if (Time.time >= d.at) { destroys.Remove(d); if (d.obj) d.obj.DestroyNow(); }
            Input.EndFrame();
            SceneManagement.SceneManager.EndFrame();
        }

        /// <summary>Bodies, agents, animators and timelines move on, then the overlaps are told.</summary>
        static void Simulate()
        {
            float dt = Time.deltaTime;
            var colliders = new List<Collider>();
            foreach (GameObject g in GameObject.all.ToArray())
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.components.ToArray())
                {
                    if (c is Rigidbody body) body.Advance(dt);
                    else if (c is AI.NavMeshAgent agent && agent.enabled) agent.Advance(dt);
                    else if (c is Playables.PlayableDirector director) director.Advance(dt);
                    else if (c is Collider col && col.enabled) colliders.Add(col);
                    else if (c is Animator animator && animator.enabled)
                    {
                        animator.Advance(dt);
                        foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>()) if (mb.enabled) Call(mb, "OnAnimatorIK", 0);
                    }
                }
            }
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Rigidbody body = Attached(a);
                    if (a.gameObject == b.gameObject || body != null && body == Attached(b) || !(Moves(a) || Moves(b))
                        || Physics.Ignored(a.gameObject.layer, b.gameObject.layer) || !Physics.Overlaps(a.bounds, b.bounds)) continue;
                    now.Add((a, b));
                    Tell(a, b, touching.Contains((a, b)) ? "Stay" : "Enter");
                }
            foreach (var pair in touching)
                if (!now.Contains(pair) && pair.Item1 && pair.Item2) Tell(pair.Item1, pair.Item2, "Exit");
            touching.Clear();
            touching.UnionWith(now);
        }

        /// <summary>As the frame's render would: a renderer that comes into or goes out of an enabled camera's view tells
        /// the scripts on its object, enabled or not (OnBecameVisible, OnBecameInvisible).</summary>
        static void Render()
        {
            var cameras = new List<Camera>();
            var renderers = new List<Renderer>();
            foreach (GameObject g in GameObject.all.ToArray())
                foreach (Component c in g.components.ToArray())
                    if (c is Camera cam) { if (cam.enabled && g.activeInHierarchy) cameras.Add(cam); }
                    else if (c is Renderer r) renderers.Add(r);
            foreach (Renderer r in renderers)
            {
                bool live = r && r.gameObject.activeInHierarchy;
                bool seen = live && r.enabled && cameras.Exists(cam => cam.Sees(r.bounds.center));
                if (seen == r.isVisible) continue;
                r.isVisible = seen;
                if (live)
                    foreach (MonoBehaviour mb in r.gameObject.GetComponents<MonoBehaviour>())
                        Call(mb, seen ? "OnBecameVisible" : "OnBecameInvisible");
            }
        }

        /// <summary>As in Unity, a pair is told only when one of them has a rigidbody or is a character controller, and
        /// the colliders of one rigidbody (its object and its children) never touch each other.</summary>
        static bool Moves(Collider c) { return c is CharacterController || Attached(c) != null; }

        static Rigidbody Attached(Collider c)
        {
            for (Transform t = c.transform; t != null; t = t.parent)
                if (t.GetComponent<Rigidbody>()) return t.GetComponent<Rigidbody>();
            return null;
        }

        /// <summary>Start runs once, before the behaviour's first Update or physics message.</summary>
        static void Started(MonoBehaviour mb)
        {
            if (mb && mb.enabled && !mb.started && mb.gameObject.activeInHierarchy) { mb.started = true; Call(mb, "Start"); }
        }

        static void Tell(Collider a, Collider b, string phase)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            foreach ((Collider self, Collider other) in new[] { (a, b), (b, a) })
            {
                object arg = trigger ? (object)other : new Collision { collider = other };
                foreach (MonoBehaviour mb in self.gameObject.GetComponents<MonoBehaviour>())
                {
                    Started(mb);
                    if (mb.enabled) Call(mb, (trigger ? "OnTrigger" : "OnCollision") + phase, arg);
                }
            }
        }
    }
}
