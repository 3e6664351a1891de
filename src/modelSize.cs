/*
 * Grows a model as a death effect: destroySizePlaying starts it, each frame adds frame time to the
 * uniform scale until x passes 2, and ini restores baseSize.
 */
using UnityEngine;

public class modelSize : MonoBehaviour {
    public bool playing;
    public GameObject model;
    public Vector3 baseSize = new Vector3(1f, 1f, 1f);
    // Use this for initialization
    void Start() {

    }

    public void destroySizePlaying() {
        playing = true;
    }
    // Update is called once per frame
    void Update() {
        if (playing) {
            float scale;
            // Scale grows by about 1 per second from x; for example, starting at 1, it passes 2
            // after roughly one second.
            scale = model.transform.localScale.x + Time.deltaTime;
            model.transform.localScale = new Vector3(scale, scale, scale);
            if (model.transform.localScale.x > 2f) {
                playing = false;
            }
        }
    }

    public void ini() {
        model.transform.localScale = baseSize;
    }
}
