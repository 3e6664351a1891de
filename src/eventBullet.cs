/*
 * Lets a bullet fire an event: a contact within hitLayers, off the bullet layer, with an
 * eventSwitch whose current type is playerAttack runs the parent eventGroup, hides this object and
 * returns true. False hands the contact back to normal hit handling.
 */
using UnityEngine;

public class eventBullet : MonoBehaviour
{
    public LayerMask hitLayers;

    public bool triggerEnter(Collider hitObject) {
        Debug.Log(hitObject);

        if ((hitLayers.value & 1 << hitObject.gameObject.layer) == 0) {
            return false;
        }

        if (hitObject.gameObject.layer == LayerMask.NameToLayer("bullet")) {
            return false;
        }

        eventSwitch eventSwitch = hitObject.GetComponent<eventSwitch>();

        if(eventSwitch== null) {
            return false;
        }

        if (eventSwitch.currentEventInfo.type == type.playerAttack) {
            // The switch's parent must carry an eventGroup.
            eventSwitch.transform.parent.GetComponent<eventGroup>().exe();
            gameObject.SetActive(false);

            return true;
        }

        return false;
    }
}
