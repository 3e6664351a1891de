/*
 * Makes the character look at a target through Unity's look-at IK. play stores a target and turns
 * looking on; OnAnimatorIK fades the weight in and aims at the target raised by targetOffset. stop
 * or stopTime turn looking off and zero the weight.
 */
using UnityEngine;

//眼線
public class mesen : MonoBehaviour
{
    public bool playing;
    public Transform mesenTarget;
    bool isLooking;
    private void Start() {
    }

    public Animator anim;
    public float targetOffset;
    public float time;
    public IChara iChara;

    public float weight = 1f;
    public float bodyWeight = 0.3f;
    public float headWeight = 0.8f;
    public float eyesWeight = 1.0f;
    public float clampWeight = 0.5f;

    void OnAnimatorIK() {
        if (playing) {
            if(mesenTarget == null) {
                return;
            }
            // After stop sets weight to 0, it rises by deltaTime up to 1, so the look fades in
            // over about one second, for example 0.5 after half a second.
            weight = Mathf.Clamp(weight + Time.deltaTime,0,1);
            
            //body:体の重要度(0.0～1.0)
            //head:頭の重要度(0.0～1.0)
            //eye:目の重要度(0.0～1.0)
            //clamp：体の柔らかさ(0.0～1.0))
            anim.SetLookAtWeight(weight,bodyWeight,headWeight,eyesWeight,clampWeight);
            //視線を向けたいところにオフセットして向かせる
            anim.SetLookAtPosition(mesenTarget.position + new Vector3(0,targetOffset,0));
        }
    }

    public void play(Transform mesenTarget) {
        playing = true;
        this.mesenTarget = mesenTarget;
    }

    public void stop() {
        playing = false;
        mesenTarget = null;
        weight = 0;
    }

    public void stopTime() {
        playing = false;
        mesenTarget = null;
        weight = 0;
        time = 1f;
    }
}
