/*
 * Owns the shared yaw and pitch and the active move strategy. Each LateUpdate it mirrors the
 * strategy's playing flag and only calls its update while playing. changeMove always ends the old
 * strategy before starting the new one.
 */
using UnityEngine;

public class cameraTarget : MonoBehaviour {
    public bool playing;

    public cameraTargetType cameraTargetType;
    public cameraTargetMoveBase currentcTargetMove;

    // X軸
    public float x;
    // Y軸
    [SerializeField] private float Y;
    public float y { get{ return Y;} set{ Y = value;} }

    void LateUpdate () {
        this.playing = currentcTargetMove.playing;
        if( !this.playing ){return;}
        // Running in LateUpdate places the camera after the frame's movement updates.
        currentcTargetMove.update();
    }

    public void changeMove( cameraTargetType cameraTargetType ){
        // currentcTargetMove must already be assigned, or this throws on the first switch.
        this.currentcTargetMove.end();
        if( cameraTargetType == cameraTargetType.normal ){
            // Both strategies must be components on this same GameObject. Every type other than
            // normal maps to cTargetTarget.
            this.currentcTargetMove = this.GetComponent<cTargetNormal>();
        }else{
            this.currentcTargetMove = this.GetComponent<cTargetTarget>();
        }
        this.cameraTargetType = cameraTargetType;
        this.currentcTargetMove.start();
    }

    public void setTarget (GameObject target ){
        // This uses Unity's object truthiness, so a destroyed object also takes the normal branch.
        if( target ){
            this.changeMove( cameraTargetType.target );
            (this.currentcTargetMove as cTargetTarget).setTarget( target );
        }else{
            this.changeMove( cameraTargetType.normal );
        }
    }

}
