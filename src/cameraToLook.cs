/*
 * Turns the object toward the main camera each frame while it is being rendered, either fully or
 * only around the vertical axis.
 */
using UnityEngine;

public class cameraToLook : MonoBehaviour
{
    public Camera cameraObj;
    public bool YOnly;
    void Start()
    {
        cameraObj = GameObject.Find("Main Camera").GetComponent<Camera>();
    }

    void OnBecameVisible()
    {
        // Unity raises these as the object's renderer comes into or out of view, so Update is
        // skipped while off screen.
        enabled = true;
    }

    void OnBecameInvisible()
    {
        enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!cameraObj)
        {
            return;
        }

        if (YOnly)
        {
            Vector3 toCamera = cameraObj.transform.position - this.transform.position;
            // Keeping only the height gap and subtracting it gives a point level with this object,
            // so LookAt turns it without tilting.
            toCamera.x = toCamera.z = 0;
            transform.LookAt(cameraObj.transform.position - toCamera);
        }
        else
        {
            transform.LookAt(cameraObj.transform.position);
        }
    }
}
