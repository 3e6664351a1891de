/*
 * Decides what a bullet's trigger contact does. start opens a window of inputTime seconds during
 * which contacts count; Update closes it when the countdown runs out, and the bullet's end also
 * closes it. In exe an eventBullet gets the first say; otherwise the contact must pass the layer
 * mask, characters of another team take the hit, and anything but bullet-layer objects and
 * same-team bullets ends the bullet.
 */
using UnityEngine;

public class bulletOnTriggerEnter : MonoBehaviour
{
    public float time;
    public float inputTime = 3;
    public bool playing;
    bool okFlg;

    public void start() { 
        playing = true;
        time = inputTime;
    }

    public void Update() {
        // The clamp keeps time at zero once expired, so it never goes negative between starts.
        time = Mathf.Clamp(time - Time.deltaTime, 0, 999);
        if(time <= 0) {
            playing = false;
        }
    }

    public void exe(Collider hitObject,bullet bullet) {
        if (!playing) {
            return;
        }
        if (hitObject.gameObject == bullet.owner) {
            return;
        }
        okFlg = false;

        if (GetComponent<eventBullet>()) {
            okFlg = GetComponent<eventBullet>().triggerEnter(hitObject);
        }

        if (!okFlg) {
            // Bit test on the layer index, e.g. layer 8 checks bit 256.
            if ((bullet.hitLayers.value & 1 << hitObject.gameObject.layer) == 0) {
                return;
            }
            // Only character hits deal damage, and they need a team. Same-team or dead characters
            // let the bullet pass without ending it.
            if (hitObject.GetComponent<charaBase>()) {
                if (hitObject.GetComponent<team>().team1 == bullet.team) {
                    return;
                }

                if (hitObject.GetComponent<charaBase>().deathFlg) {
                    return;
                }

                // After damage the code falls through, so a character hit also ends the bullet
                // unless it sits on the bullet layer.
                hitObject.GetComponent<charaBase>().hit(bullet,bullet.owner);
            }

            if (hitObject.gameObject.layer == LayerMask.NameToLayer("bullet")) {
                return;
            }

            if (hitObject.GetComponent<bullet>() && hitObject.GetComponent<bullet>().team == bullet.team) {
                return;
            }
            okFlg = true;
        }
        
        if (okFlg) {
            bullet.hitEnd();
        }

    }
}
