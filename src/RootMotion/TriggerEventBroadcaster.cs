/*
 * Forwards this object's trigger enter, stay and exit callbacks to the target GameObject through
 * SendMessage, using the same method names and collider.
 */
using UnityEngine;

namespace RootMotion {

    /// <summary>
    /// Component that broadcasts trigger events to another GameObject.
    /// </summary>
    public class TriggerEventBroadcaster : MonoBehaviour {

        public GameObject target;

        void OnTriggerEnter(Collider collider) {
            // DontRequireReceiver keeps a target with no matching handler from raising an error,
            // and a null target drops the event.
            if (target != null) target.SendMessage("OnTriggerEnter", collider, SendMessageOptions.DontRequireReceiver);
        }

        void OnTriggerStay(Collider collider) {
            if (target != null) target.SendMessage("OnTriggerStay", collider, SendMessageOptions.DontRequireReceiver);
        }

        void OnTriggerExit(Collider collider) {
            if (target != null) target.SendMessage("OnTriggerExit", collider, SendMessageOptions.DontRequireReceiver);
        }
    }
}
