/*
 * Hands disMax to the first playerDistanceManager found in or under a spawned object.
 */
using UnityEngine;

public class spawnExeInfo : MonoBehaviour
{
    public float disMax;
    #region メソッド

    //出現した者に、自分の初期化データを渡す
    public void setSpawnExeInfo(GameObject spawnedObj)
    {
        spawnedObj.GetComponentInChildren<playerDistanceManager>().setDisMax(disMax);
    }
    #endregion 
}
