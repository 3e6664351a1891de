using UnityEngine;

namespace Cinemachine
{
    /// <summary>
    /// Interface for all Cinemachine Components.  The Components live in the CinemachinePipeline
    /// and are responsible for composing the camera state(s).
    /// </summary>
    public interface ICinemachineComponent
    {
        /// <summary>
        /// Is the component valid for operation?.  Will be checked at edit-time for inspector errors.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// The virtual camera that owns this component
        /// </summary>
        ICinemachineCamera VirtualCamera { get; }

        /// <summary>
        /// The pipeline stage at which this component runs.
        /// </summary>
        CinemachineCore.Stage Stage { get; }

        /// <summary>
        /// Modify the virtual camera state, as if this object is a component in the
        /// CinemachinePipeline.
        /// </summary>
        /// <param name="curState">The state to mutate</param>
        /// <param name="statePrevFrame">The state as of previous frame</param>
        /// <param name="deltaTime">Used for calculating dynamic effects</param>
        CameraState MutateCameraState(
            CameraState curState,
            CameraState statePrevFrame, float deltaTime);
    }
}
