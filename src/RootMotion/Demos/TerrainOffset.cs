/*
 * Keeps an AimIK target a fixed offset ahead of this object and raises or lowers it to follow the
 * ground under that point. Each LateUpdate it raycasts down from the rotated offset point. It
 * clamps the ground height, measured relative to this object, into [min, max] and eases the
 * vertical offset toward that height. The aim transform looks at the flat point, and the IK target
 * is that point plus the smoothed offset.
 */
using UnityEngine;
using RootMotion.FinalIK;

namespace RootMotion.Demos {
    /// <summary>
    /// Just a demo component to show aiming on terrains.
    /// </summary>
    public class TerrainOffset : MonoBehaviour {

        public AimIK aimIK;
        public Vector3 raycastOffset = new Vector3(0f, 2f, 1.5f);
        public float min = -2f, max = 2f;
        public float lerpSpeed = 10f;

        private RaycastHit hit;

        private Vector3 offset;

        void LateUpdate() {
            Vector3 rOffset = transform.rotation * raycastOffset;
            Vector3 hOffset = GetGroundHeightOffset(transform.position + rOffset);
            // Exponential smoothing: with lerpSpeed 10 at 60 fps, t is about 0.17, so about a
            // sixth of the remaining gap closes each frame.
            offset = Vector3.Lerp(offset, hOffset, Time.deltaTime * lerpSpeed);

            Vector3 xzOffset = transform.position + new Vector3(rOffset.x, 0, rOffset.z);

            aimIK.solver.transform.LookAt(xzOffset);
            aimIK.solver.IKPosition = xzOffset + offset;
        }

        private Vector3 GetGroundHeightOffset(Vector3 worldPosition) {
            Debug.DrawRay(worldPosition, Vector3.down * raycastOffset.y * 2f, Color.green);
            // The ray length is twice raycastOffset.y. With the default y = 2 and an upright
            // object, it starts 2 above this object and reaches 2 below it. When nothing is hit,
            // the height offset is zero, level with this object.
            if (Physics.Raycast(worldPosition, Vector3.down, out hit, raycastOffset.y * 2f)) {
                Vector3 groundHeight = hit.point;
                // Example: ground 3 units below this object gives -3, which is clamped to min, so
                // the result is -2.
                float targetHeight = Mathf.Clamp(groundHeight.y - transform.position.y, min, max);

                return targetHeight * Vector3.up;
            }
            return Vector3.zero;
        }
    }
}
