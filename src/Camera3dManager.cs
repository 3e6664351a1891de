/*
 * Holds the main camera and moves either that camera directly or this component's own transform,
 * by absolute position or by offset.
 */
using UnityEngine;

public class Camera3dManager : MonoBehaviour {
    public GameObject mainCamera;

    public void set3dCameraPos ( Vector3 pos ) {
        this.mainCamera.transform.position = pos;
    }

 public void setActive ( bool onOff )
 {
     this.gameObject.SetActive( onOff );
 }

 public void setPos( Vector3 pos){
     this.transform.position = pos;
 }

 public void addPos ( Vector3 pos ) {
     this.transform.position += pos;
 }
}
