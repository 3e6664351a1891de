using UnityEngine;

public class checkGround2 : MonoBehaviour
{
    public LayerMask layerMask;
    Vector3 m_GroundContactNormal;
    RaycastHit hitInfo;
    bool isGrounded;
    Vector3 halfExtents;
    public float ryaDistance = 0.1f;

    /// <summary>
    /// Reports ground contact and its normal for a character controller, and only counts contact
    /// while not moving upward.
    /// </summary>
    public returnCheckGround2 checkGround(CharacterController characterController, float verticalSpeed)
    {
        halfExtents = new Vector3(characterController.radius, characterController.radius, characterController.radius);
        // The box (half the radius each way) is cast from the centre down by half the height less
        // the radius, plus ryaDistance, so it reaches ryaDistance below the feet, as mapHeight's
        // cast does; for height 2, radius 0.5 and ryaDistance 0.1 that is 1 - 0.5 + 0.1 = 0.6.
        if (verticalSpeed <= 0 &&
            Physics.BoxCast(transform.position, halfExtents, Vector3.down, out hitInfo, Quaternion.identity,
                characterController.height / 2 - characterController.radius + ryaDistance, layerMask, QueryTriggerInteraction.Ignore))
        {
            m_GroundContactNormal = hitInfo.normal;
            isGrounded = true;
        }
        else
        {
            // When airborne the normal falls back to straight up, so callers always get a usable
            // vector.
            m_GroundContactNormal = Vector3.up;
            isGrounded = false;
        }
        return new returnCheckGround2(isGrounded, m_GroundContactNormal);
    }
}
