using UnityEngine;

namespace Cinemachine
{
    /// <summary>Interface for a Cinemachine Virtual Camera</summary>
    public interface ICinemachineCamera
    {
        /// <summary>
        /// Name of the virtual camera.  This is the defaault text to be
        /// shown in the camera status overlay
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Numeric priority for the camera.  Higher number have priority
        /// for being live.  The CinemachineBrain will choose the live camera
        /// based on this numer and several other factors, such as status
        /// and Mute.
        /// </summary>
        int Priority { get; set; }

        /// <summary>Target to look at</summary>
        Transform LookAt { get; set; }

        /// <summary>Target to follow</summary>
        Transform Follow { get; set; }

        /// <summary>Most recent state calculated by the camera.</summary>
        CameraState State { get; }

        /// <summary>Get the game object associated with this virtual camera</summary>
        GameObject VirtualCameraGameObject { get; }

        /// <summary>
        /// Returns this object if it is live, otherwise recurses the
        /// hierarchy and returns the child virtual camera that is live
        /// </summary>
        ICinemachineCamera LiveChildOrSelf { get; }

        /// <summary>Get the parent vcam in the CM hierarchy.
        /// If the parent vcam is not null, it must implement
        /// ICinemachineCamera.</summary>
        ICinemachineCamera ParentCamera { get; }


        /// <summary>
        /// Tells the vcam to update its state.   This includes position, orientation,
        /// lens settings, and Post-Processing
        /// </summary>
        void UpdateCameraState(Vector3 worldUp, float deltaTime);

        /// <summary>
        /// Notification that this virtual camera is going live.
        /// This virtual camera is either about to go live to
        /// a CinemachineBrain (in which case fromCam is null) or
        /// another virtual camera.
        /// </summary>
        /// <param name="fromCam">The camera being deactivated.  May be null.</param>
        void OnTransitionFromCamera(ICinemachineCamera fromCam);

    }
}
