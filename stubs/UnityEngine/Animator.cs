// Stand-in for Unity's Animator. No animation controller or clip is played: the animator keeps its parameters, the
// state that CrossFade asks for (in transition for its duration, a state lasting one second), its speed and the
// look-at goal, and the frame loop advances it.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string stateName;
        public int fullPathHash;
        public int shortNameHash;
        public float normalizedTime;

        public int nameHash { get { return fullPathHash; } }

        internal AnimatorStateInfo(string name, float normalizedTime)
        {
            stateName = name;
            fullPathHash = name == null ? 0 : Animator.StringToHash("Base Layer." + name);
            shortNameHash = name == null ? 0 : Animator.StringToHash(name);
            this.normalizedTime = normalizedTime;
        }

        /// <summary>True for the state's name or its full path ("Base Layer.name").</summary>
        public bool IsName(string name)
        {
            return stateName != null && (name == stateName || name == "Base Layer." + stateName);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        string current = "";
        string next;
        float stateTime, transitionTime, transitionDuration;

        public float speed = 1;
        internal Vector3 lookAtPosition;
        internal float lookAtWeight;

        /// <summary>A stable hash of the name, as the same name always gives the same id.</summary>
        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (char c in name) h = (h ^ c) * 16777619;
            return (int)h;
        }

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }

        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer, float normalizedTimeOffset)
        {
            if (normalizedTransitionDuration <= 0) { current = stateName; next = null; stateTime = normalizedTimeOffset; return; }
            next = stateName;
            transitionTime = 0;
            transitionDuration = normalizedTransitionDuration;
            stateTime = normalizedTimeOffset;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(current, stateTime); }

        /// <summary>The state being blended into, or an empty one (hash 0) when no transition runs.</summary>
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(next, next == null ? 0 : transitionTime); }

        public void SetLookAtPosition(Vector3 lookAtPosition) { this.lookAtPosition = lookAtPosition; }

        public void SetLookAtWeight(float weight, float bodyWeight, float headWeight, float eyesWeight, float clampWeight)
        {
            lookAtWeight = weight;
        }

        internal void Advance(float deltaTime)
        {
            stateTime += deltaTime * speed;
            if (next == null) return;
            transitionTime += deltaTime * speed;
            if (transitionTime >= transitionDuration) { current = next; next = null; stateTime = transitionTime; }
        }
    }
}
