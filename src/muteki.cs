/*
 * Invincibility timer: setMutekiTime loads mutekiTime and sets muteki1, and Update counts down
 * while playing. At zero, it clears muteki1 and the damageFlg of the charaBase on the same object.
 */
using UnityEngine;

public class muteki : MonoBehaviour {
    public bool muteki1;
    public bool damageZero;
    public float mutekiTime;
    public float time;
    public bool playing;

    public void Update() {
        if (playing) {
            // Clamped between 0 and 999, so time never goes negative.
            time = Mathf.Clamp(time - Time.deltaTime, 0, 999);

            if (time <= 0) {
                playing = false;
                setMuteki(false);
                // This object needs a charaBase component, or this line throws when the timer
                // ends.
                GetComponent<charaBase>().damageFlg = false;
            }
        }
    }

    public void setMuteki(bool onOff) {
        muteki1 = onOff;
    }

    public void setMutekiTime() {
        time = mutekiTime;
        playing = true;
        setMuteki(true);
    }
}
