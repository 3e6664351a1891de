// Stand-in for the Unity player's running part: it calls the scripts' messages (Awake, OnEnable, Start, Update,
// LateUpdate, OnDisable), runs coroutines and delayed destroys, one frame at a time. Step is the host's hook that
// Unity's own loop would be.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();

        /// <summary>Calls the message on the component if its class (or a base class) declares it.</summary>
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
            object result = m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
            if (result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
            return true;
        }

        static IEnumerable<MonoBehaviour> Behaviours(GameObject g)
        {
            foreach (MonoBehaviour mb in g.GetComponentsInChildren<MonoBehaviour>()) yield return mb;
        }

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour mb) Wake(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (!mb || !mb.gameObject.activeInHierarchy) return;
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (mb && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        internal static void Activated(GameObject g)
        {
            foreach (MonoBehaviour mb in Behaviours(g)) Wake(mb);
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
            if (co.routine.Current is WaitForSeconds w) co.waitUntil = Time.time + w.seconds;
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
                if (g.transform.parent == null && g.activeInHierarchy) live.AddRange(Behaviours(g));
            foreach (MonoBehaviour mb in live)
                if (mb && mb.enabled && !mb.started && mb.gameObject.activeInHierarchy) { mb.started = true; Call(mb, "Start"); }
            foreach (MonoBehaviour mb in live)
                if (mb && mb.enabled && mb.started && mb.gameObject.activeInHierarchy) Call(mb, "Update");
            foreach (Coroutine co in coroutines.ToArray()) if (!co.done) Advance(co);
            foreach (GameObject g in GameObject.all.ToArray())
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.components.ToArray())
                {
                    if (c is AI.NavMeshAgent agent && agent.enabled) agent.Advance(Time.deltaTime);
                    else if (c is Playables.PlayableDirector director) director.Advance(Time.deltaTime);
                    else if (c is Animator animator && animator.enabled)
                    {
                        animator.Advance(Time.deltaTime);
                        foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>()) if (mb.enabled) Call(mb, "OnAnimatorIK", 0);
                    }
                }
            }
            coroutines.RemoveAll(co => co.done);
            foreach (MonoBehaviour mb in live)
                if (mb && mb.enabled && mb.started && mb.gameObject.activeInHierarchy) Call(mb, "LateUpdate");
            foreach (var d in destroys.ToArray())
                if (Time.time >= d.at) { destroys.Remove(d); Object.Destroy(d.obj); }
            Input.EndFrame();
            SceneManagement.SceneManager.Advance();
        }
    }
}
