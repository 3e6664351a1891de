/*
 * Finds the ground under a point by casting a box downward against layerMask. The box's half size
 * equals the character controller's radius on each axis. A hit replaces the point with the hit
 * point, and either way the result is lifted by 0.1.
 */
using UnityEngine;

/// <summary>
/// fieldの中になにかある場合
/// 点から下に決められた大きさの箱に当たり判定があるかで調べ、当たった位置を返す
/// </summary>
public class mapHeight : MonoBehaviour
{
    public LayerMask layerMask;
    public float ryaDistance = 0.1f;
    RaycastHit hitInfo;
    private Vector3 halfExtents;
    private CharacterController characterController;

    public Vector3 getMapHeight(Vector3 pos, GameObject chara)
    {
        // The cast reaches half the controller height minus its radius plus ryaDistance. For
        // example, height 2, radius 0.5 and ryaDistance 0.1 give 1 - 0.5 + 0.1 = 0.6 below pos.
        characterController = chara.GetComponent<IChara>().iCharaControl.getCharaControl();

        //箱の大きさ
        halfExtents = new Vector3(characterController.radius,
            characterController.radius,
            characterController.radius);

        //下方向に箱を飛ばして地面を探す
        if (Physics.BoxCast(pos, halfExtents, Vector3.down, out hitInfo, Quaternion.identity, characterController.height / 2 - characterController.radius + ryaDistance, layerMask, QueryTriggerInteraction.Ignore))
        {
            if (hitInfo.collider != null)
            {
                pos = hitInfo.point;
            }
        }

        // Without a hit, the input point is returned, raised by the same 0.1.
        return pos + new Vector3(0.0f, 0.1f, 0.0f);
    }
}
