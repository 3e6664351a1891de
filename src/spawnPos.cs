/*
 * Holds a pos Transform and a posList of Transforms, with no behaviour.
 */
using System.Collections.Generic;
using UnityEngine;

public class spawnPos : MonoBehaviour
{
    #region インスタンス変数
    public Transform pos;
    public List<Transform> posList;//spawnされている場所
    #endregion インスタンス変数
}
