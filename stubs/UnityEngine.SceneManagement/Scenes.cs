// Stand-in for Unity's scene loading (UnityEngine.SceneManagement) and UnityEngine.Playables. A scene is what the
// host registers under its build index (a method that builds its objects); at the end of the frame in which it is
// asked for, loading one destroys the objects of the scene before and builds the new one.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal Action load;
        public bool allowSceneActivation = true;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
        static Action pending;

        /// <summary>The host's hook: what building the scene of that build index does.</summary>
        public static void Register(int sceneBuildIndex, Action build) { scenes[sceneBuildIndex] = build; }

        internal static bool IsRegistered(int sceneBuildIndex) { return scenes.ContainsKey(sceneBuildIndex); }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (!scenes.TryGetValue(sceneBuildIndex, out Action build))
                throw new ArgumentException("Scene with build index " + sceneBuildIndex + " couldn't be loaded.");
            pending = build;
        }

        /// <summary>Loads over the next frames: progress stops at 0.9 until allowSceneActivation is set.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            if (!scenes.ContainsKey(sceneBuildIndex))
                throw new ArgumentException("Scene with build index " + sceneBuildIndex + " couldn't be loaded.");
            var op = new AsyncOperation { load = () => LoadScene(sceneBuildIndex) };
            loading.Add(op);
            return op;
        }

        internal static void EndFrame()
        {
            foreach (AsyncOperation op in loading.ToArray())
            {
                op.progress = Mathf.Min(op.progress + 0.3f, 0.9f);
                if (op.progress >= 0.9f && op.allowSceneActivation)
                {
                    loading.Remove(op);
                    op.progress = 1;
                    op.isDone = true;
                    op.load();
                }
            }
            if (pending == null) return;
            Action build = pending;
            pending = null;
            loading.Clear();
            foreach (GameObject g in GameObject.all.ToArray()) if (g && g.transform.parent == null) g.DestroyNow();
            Engine.Load(build);
        }
    }
}

namespace UnityEngine.Playables
{
    /// <summary>A timeline of its duration that plays on awake: it starts from 0 when its object is activated, and its
    /// time runs on with the frames while it plays.</summary>
    public class PlayableDirector : Behaviour
    {
        public double duration;
        public double time;

        internal void Advance(float deltaTime) { if (enabled && time < duration) time += deltaTime; }
    }
}
