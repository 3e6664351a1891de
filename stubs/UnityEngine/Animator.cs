// Stand-in for Unity's Animator. No animation controller or clip is played: the animator keeps its parameters, the
// state that CrossFade asks for on each layer (in transition for its duration, a state lasting one second), its
// speed and the look-at goal, and the frame loop advances it.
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
        /// <summary>One layer's state and the transition running on it.</summary>
        internal class Layer
        {
            public string current = "";
            public string next;
            public float stateTime, transitionTime, transitionDuration;
        }

        internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        internal readonly Dictionary<int, Layer> layers = new Dictionary<int, Layer>();
        internal Vector3 lookAtPosition;
        internal float lookAtWeight;

        public float speed = 1;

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

        internal Layer layer(int index)
        {
            if (!layers.TryGetValue(index, out Layer l)) layers[index] = l = new Layer();
            return l;
        }

        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer, float normalizedTimeOffset)
        {
            Layer l = this.layer(layer);
            if (normalizedTransitionDuration <= 0) { l.current = stateName; l.next = null; l.stateTime = normalizedTimeOffset; return; }
            l.next = stateName;
            l.transitionTime = 0;
            l.transitionDuration = normalizedTransitionDuration;
            l.stateTime = normalizedTimeOffset;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Layer l = layer(layerIndex);
            return new AnimatorStateInfo(l.current, l.stateTime);
        }

        /// <summary>The state being blended into, or an empty one (hash 0) when no transition runs.</summary>
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
        {
            Layer l = layer(layerIndex);
            return new AnimatorStateInfo(l.next, l.next == null ? 0 : l.transitionTime);
        }

        public void SetLookAtPosition(Vector3 lookAtPosition) { this.lookAtPosition = lookAtPosition; }

        public void SetLookAtWeight(float weight, float bodyWeight, float headWeight, float eyesWeight, float clampWeight)
        {
            lookAtWeight = weight;
        }

        internal void Advance(float deltaTime)
        {
            foreach (Layer l in layers.Values)
            {
                l.stateTime += deltaTime * speed;
                if (l.next == null) continue;
                l.transitionTime += deltaTime * speed;
                if (l.transitionTime >= l.transitionDuration) { l.current = l.next; l.next = null; l.stateTime = l.transitionTime; }
            }
        }
    }
}
