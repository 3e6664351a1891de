/*
 * At startup, sets the Cinemachine brain's default blend to ease-in-out lasting blendSpeed
 * seconds. That duration sets how long cTargetTarget waits before ending its lock-on.
 */
using UnityEngine;
using Cinemachine;

public class virtualCameraCont : MonoBehaviour {
    public float blendSpeed = 2.0f;
    public CinemachineBrain cinemachineBrain;

    // Use this for initialization
    void Start () {
        this.cinemachineBrain.m_DefaultBlend = new CinemachineBlendDefinition( CinemachineBlendDefinition.Style.EaseInOut,this.blendSpeed );
    }
}
