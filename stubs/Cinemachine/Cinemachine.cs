// Stand-in for the Cinemachine asset (2.x), whose interfaces ICinemachineCamera and ICinemachineComponent src holds:
// virtual cameras and the brain on the real camera. The brain follows the live virtual camera (the active one of
// highest priority, the latest activated on a tie), blending from where it is to a new one over its default
// blend's time; the first live camera is cut to.
// ICinemachineCamera lives in src, which builds on this project, so here the live camera is typed by its class.
using System.Collections.Generic;
using UnityEngine;

namespace Cinemachine
{
    public struct CameraState
    {
        public Vector3 RawPosition;
        public Quaternion RawOrientation;
    }

    public sealed class CinemachineCore
    {
        public enum Stage { Body, Aim, Noise, Finalize }
    }

    public struct CinemachineBlendDefinition
    {
        public enum Style { Cut, EaseInOut, EaseIn, EaseOut, HardIn, HardOut, Linear }

        public Style m_Style;
        public float m_Time;

        public CinemachineBlendDefinition(Style style, float time) { m_Style = style; m_Time = time; }
    }

    public class CinemachineVirtualCamera : MonoBehaviour
    {
        internal static readonly List<CinemachineVirtualCamera> active = new List<CinemachineVirtualCamera>();

        public int m_Priority = 10;
        public Transform m_LookAt;
        public Transform m_Follow;
        CameraState state;

        public int Priority { get { return m_Priority; } set { m_Priority = value; } }
        public Transform LookAt { get { return m_LookAt; } set { m_LookAt = value; } }
        public Transform Follow { get { return m_Follow; } set { m_Follow = value; } }
        public CameraState State { get { return state; } }

        void OnEnable() { active.Remove(this); active.Add(this); }
        void OnDisable() { active.Remove(this); }

        /// <summary>Follows its Follow target's position and turns to its LookAt target.</summary>
        public void UpdateCameraState(Vector3 worldUp, float deltaTime)
        {
            if (m_Follow != null) transform.position = m_Follow.position;
            if (m_LookAt != null && m_LookAt.position != transform.position)
                transform.rotation = Quaternion.LookRotation(m_LookAt.position - transform.position, worldUp);
            state = new CameraState { RawPosition = transform.position, RawOrientation = transform.rotation };
        }
    }

    public class CinemachineBrain : MonoBehaviour
    {
        public CinemachineBlendDefinition m_DefaultBlend = new CinemachineBlendDefinition(CinemachineBlendDefinition.Style.EaseInOut, 2);
        CinemachineVirtualCamera live;
        CameraState from;
        float blendTime, blendDuration;

        public CinemachineVirtualCamera ActiveVirtualCamera { get { return live; } }
        public bool IsBlending { get { return blendTime < blendDuration; } }

        void LateUpdate()
        {
            CinemachineVirtualCamera best = null;
            foreach (CinemachineVirtualCamera v in CinemachineVirtualCamera.active)
                if (v && (best == null || v.Priority >= best.Priority)) best = v;
            if (best != live)
            {
                from = new CameraState { RawPosition = transform.position, RawOrientation = transform.rotation };
                bool cut = live == null || m_DefaultBlend.m_Style == CinemachineBlendDefinition.Style.Cut;
                live = best;
                blendTime = 0;
                blendDuration = cut ? 0 : m_DefaultBlend.m_Time;
            }
            if (best == null) return;
            best.UpdateCameraState(Vector3.up, Time.deltaTime);
            blendTime += Time.deltaTime;
            float t = blendDuration <= 0 ? 1 : Mathf.Clamp01(blendTime / blendDuration);
            transform.position = Vector3.Lerp(from.RawPosition, best.State.RawPosition, t);
            transform.rotation = Quaternion.Slerp(from.RawOrientation, best.State.RawOrientation, t);
        }
    }
}
