/*
 * During a click game, casts a ray each frame from the 3D camera through the mouse position. If it
 * hits a collider carrying cgButtonBase within maxDistance, that button and its type go to
 * clickGameManager.select. A click is either the "Jikkou" key going down that frame or a pending
 * playOn from setPlayOn. Frames are skipped while the type is none or a transition is running, and
 * hitObj and rayOk report the last hover.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickGameRay : MonoBehaviour
{

    public clickGameManager clickGameManager;

    public ICameraManager iCameraManager;

    Camera rayCamera1;
    RaycastHit hit;
    Ray camRay;
    public bool playOn;

    public LayerMask layerMaskOnTriggerStay;

    public bool rayOk;
    public GameObject hitObj;

    public Button button;
    void Start()
    {
        // The camera is resolved once, so iCameraManager must be assigned before Start runs.
        rayCamera1 = iCameraManager.get3dCamera().GetComponent<Camera>();

    }

    public float maxDistance = 2.0f;


    public clickEffect clickEffect;

    void Update()
    {

        //ゲーム非アクティブの時はreturn
        if (clickGameManager.clickGameType == clickGameType.none)
        {
            return;
        }

        //変遷中はクリックできない
        if (clickGameManager.playingChange)
        {
            return;
        }

        // The click effect plays on every press, even when nothing is hit.
        if (keySet.GetKeyDown("Jikkou"))
        {
            clickEffect.GetComponent<clickEffect>().clickEffect2d(rayCamera1);
        }

        camRay = rayCamera1.ScreenPointToRay(Input.mousePosition);
        hitObj = null;
        rayOk = false;

        //下に存在している場合は、
        if (Physics.Raycast(camRay, out hit, maxDistance, layerMaskOnTriggerStay.value))
        {

            // A hit without cgButtonBase ends the frame with hitObj null and rayOk false.
            if (hit.collider.GetComponent<cgButtonBase>() == null)
            {
                return;
            }

            rayOk = true;
            hitObj = hit.collider.gameObject;
            // playOn is used up by one selection; if nothing selectable is hit, it stays set for a
            // later frame.
            if (playOn || keySet.GetKeyDown("Jikkou"))
            {
                playOn = false;
                clickGameManager.select(hit.collider.GetComponent<cgButtonBase>(), hit.collider.GetComponent<cgButtonBase>().clickGameType);
            }
            else
            {
                // rayOk stays true only on a frame where a selection fired.
                rayOk = false;
            }
            
        }


    }

    public void setPlayOn()
    {
        playOn = true;
    }
}
