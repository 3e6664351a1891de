/*
 * Returns this object's world position, which a spawner can use as a fixed spawn point.
 */
using UnityEngine;

/// <summary>
/// 指定の座標を返す
/// </summary>
public class pointPos : MonoBehaviour
{
    public Vector3 getPointPos()
    {
        return transform.position;
    }
}
