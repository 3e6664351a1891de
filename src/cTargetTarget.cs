/*
 * Lock-on mode. setTarget points a Cinemachine virtual camera at an object and arms a small state
 * machine. Each update turns the character toward the main camera's yaw and places cameraPos. Once
 * the brain finishes blending, the mode stops playing and copies the virtual camera's angles into
 * cameraTarget, so normal mode can resume from that view.
 */
using UnityEngine;
using Cinemachine;

public class cTargetTarget : cameraTargetMoveBase {

    public bool toTarget;
    public GameObject iniPos;
    // カメラが追従する対象の位置オブジェクト
    public GameObject target;
    public GameObject vCam;
// メインのカメラオブジェクト
public GameObject mainCamera;

public Vector3 distance = new Vector3( 0, 0, 0 );

public ICameraManager iCameraManager;

    public int maxCount;

    // CinemachineBrainのコンポーネント
    public CinemachineBrain cinemachineBrain;
    public CinemachineVirtualCamera virtualCamera;
    /// <summary>
    /// Values: 0 is idle, 1 is set by setTarget, 2 is waiting for the blend, and 3 means the blend
    /// is done.
    /// </summary>
    public int clickGameBangou;



    public GameObject cameraPos;
    public float cameraPosRange;
    public Vector3 cameraPosOffset;

    public float speed = 0.4f;

    // Use this for initialization
    void Start () {
    }

    public override void start() {
        base.start();
        // Activating the virtual camera is what lets the brain blend to it; end deactivates it so
        // the brain can blend away.
        this.virtualCamera.gameObject.SetActive(true);
    }

    public override void end() {
        this.virtualCamera.gameObject.SetActive(false);
        base.end();
    }

    public void setTarget ( GameObject target ) {
            this.target = target;
            // target must not be null. cameraTarget.setTarget only calls this with a non-null
            // object.
            this.virtualCamera.LookAt = target.transform;
            this.clickGameBangou = 1;
    }

    public override void update(){
    // 正面の方向
        Vector3 c_direction = new Vector3( 0, this.mainCamera.transform.rotation.eulerAngles.y, 0 );
        // The character control object must carry an objDirection component, or this throws every
        // frame.
        this.iCameraManager.iChara.iCharaControl.GetComponent<objDirection>().charaDirection = c_direction;

        // 向いている方向
        this.cameraPos.transform.localPosition = Quaternion.AngleAxis( this.iCameraManager.iChara.transform.rotation.eulerAngles.y, this.transform.up) * this.transform.forward * this.cameraPosRange;
        // The offset is in world space and is applied after the local placement above.
        this.cameraPos.transform.position    += this.cameraPosOffset;

        if ( this.clickGameBangou == 1) { // クリック後
            // Moving from 1 to 2 without a check delays the blend test by one update after
            // setTarget.
            this.clickGameBangou = 2;
        } else if ( this.clickGameBangou == 2 ) { // クリック後 直後
            if (this.cinemachineBrain.ActiveVirtualCamera != null && !this.cinemachineBrain.IsBlending) { // ブレンディング終了
                this.clickGameBangou = 3;
            }
        }

        if ( this.clickGameBangou == 3) { // ブレンディング終了後
            this.clickGameBangou = 0;
            // With playing false, cameraTarget.LateUpdate stops calling update, so the state
            // machine finishes once per setTarget.
            this.playing = false;

            this.cameraTarget.x = this.virtualCamera.transform.rotation.eulerAngles.y;
            // Euler x runs 0..360, so looking up 10 degrees gives 350 and y = -350.
            // cTargetNormal's ClampAngle later turns that into 10.
            this.cameraTarget.y = -this.virtualCamera.transform.rotation.eulerAngles.x;
        }

    }

}
