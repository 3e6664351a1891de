/*
 * Base camera move strategy. start sets playing and end clears it; cameraTarget reads that flag to
 * decide whether update runs.
 */
using UnityEngine;

public class cameraTargetMoveBase : MonoBehaviour {
    public bool playing;
    public cameraTarget cameraTarget;

    public virtual void start () {
        this.playing = true;
    }
    public virtual void end () {
        this.playing = false;
    }
    public virtual void update (){
        
    }

}
