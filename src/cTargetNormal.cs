/*
 * Mouse-driven orbit mode. Each frame while playing, mouse input changes the shared yaw (x) and
 * pitch (y) on cameraTarget and wraps or clamps them. From those angles it places cameraPos on a
 * horizontal ring and this transform on a sphere of radius 2. It can also turn the character to
 * face the yaw.
 */
using UnityEngine;

public class cTargetNormal : cameraTargetMoveBase {
    public ICameraManager iCameraManager;
    public GameObject cameraPos;
    public float cameraPosRange = 1.0f;
    public Vector3 cameraPosOffset;
    public float mouseSpeed;
    public bool x_playing;
    public bool y_playing;
public float yMinLimit;
public float yMaxLimit;

    /// <summary>
    /// This is cached in Start. If the current input set is not an inputSetManagerPlayer3, the cast
    /// yields null and update throws.
    /// </summary>
    inputSetManagerPlayer3 inputSetManager;
    IChara iChara;
    public bool rotationPlayer;
    void Start () {
        iChara = iCameraManager.iChara;
        this.inputSetManager = (iChara.iInputManager.getCurrentInputSetMnager() as inputSetManagerPlayer3);
    }

    public override void start () {
        // Input is reset before playing is set, so the first update reads fresh mouse values.
        iChara.iInputManager.ini();
        base.start ();
    }
    public override void end () {
        base.end ();
    }


    public override void update () {
        if( !this.playing ){return;}
        if ( x_playing ) {
            // The delta is frame-rate independent. For example, mouseX 2, deltaTime 0.02 and
            // mouseSpeed 100 add 4 degrees.
            cameraTarget.x += inputSetManager.getMouseX() * Time.deltaTime * mouseSpeed;
        }

        if (y_playing) {
            cameraTarget.y += inputSetManager.getMouseY() * Time.deltaTime * mouseSpeed;
        }
// 回転制御が大きくなり過ぎないよう、余分にグルグル回った場合は、減算して調整する
cameraTarget.x = ClampAngle(cameraTarget.x, -360.0f, 360.0f );

// カメラの位置
cameraPos.transform.localPosition = Quaternion.AngleAxis( cameraTarget.x, transform.up) * transform.forward * cameraPosRange;
this.cameraTarget.transform.position += cameraPosOffset;
cameraTarget.y = ClampAngle(cameraTarget.y, yMinLimit, yMaxLimit);

// Yaw about up and negated pitch about right turn forward into a point on a radius-2 sphere.
transform.localPosition = Quaternion.AngleAxis( cameraTarget.x, transform.up) * 
Quaternion.AngleAxis( -cameraTarget.y, transform.right) * transform.forward * 2.0f;
        cameraPos.transform.localPosition += this.cameraPosOffset;
// 追従対象の方向(UnityのTransform制御では、ZがForward)
            if( rotationPlayer ){
                // The yaw becomes the character's Y Euler angle, so the character faces where the
                // camera orbits.
                Vector3 c_direction = new Vector3(0,this.cameraTarget.x,0);
                iChara.iCharaControl.setCharaDirection2( c_direction,1.0f );
            }
    }
    /// <summary>
    /// The angle is wrapped once toward [-180, 180] and then clamped. For example, 200 becomes
    /// -160, and -350 becomes 10.
    /// </summary>
    static float ClampAngle (float angle, float min, float max) {
     if (angle < -180f) {
         angle += 360f;
     }
     if (angle > 180f) {
         angle -= 360f;
     }
     return Mathf.Clamp (angle, min, max);
 }

}
