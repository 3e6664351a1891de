/*
 * Trigger sensor on a bullet: when it touches an AI character of another team that is not the
 * bullet's owner and has a baseObject, that character's AI yosoku is called with this object.
 */
using UnityEngine;

public class yosoku : MonoBehaviour
{
    public bullet bullet;
    private void OnTriggerEnter(Collider hitObject) {

        if (hitObject.gameObject == bullet.owner) {
            return;
        }

        if (!hitObject.GetComponent<IAiChara>()) {
            return;
        }

        if (hitObject.GetComponent<baseObject>()) {
            // The team is read from the parent's bullet, not from the bullet field.
            if (hitObject.transform.GetComponent<team>().team1 == transform.parent.GetComponent<bullet>().team) {
                return;
            }

            hitObject.GetComponent<IAiChara>().IAi.getAi().yosoku(gameObject);
        }
    }
}
