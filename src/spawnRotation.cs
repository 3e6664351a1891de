/*
 * Returns a random whole-degree yaw, 0 to 360, as Euler angles.
 */
using UnityEngine;

public class spawnRotation : MonoBehaviour
{
    #region メソッド
    public Vector3 exeRotation()
    {
        float yAngle = Random.Range(0, 361);
        return new Vector3(0, yAngle, 0);
    }
    #endregion メソッド
}
