/*
 * Returns the assigned terrain's height under a position, via Terrain.SampleHeight.
 */
using UnityEngine;

public class terrainHeight : MonoBehaviour
{
    #region インスタンス変数
    public Terrain terrain;
    #endregion インスタンス変数


    public float getTerrainHeight(Vector3 pos) {

        return terrain.SampleHeight(new Vector3(pos.x,pos.y,pos.z));
    }
}
