/*
 * Forwards exeProjectDataSpawn to the assigned ProjectDataSpawn's exeStageObjSpawn, which
 * SpawnManager triggers on Start.
 */
using UnityEngine;

public class IProjectDataSpawn : MonoBehaviour
{
   
    #region メソッド
    public void exeProjectDataSpawn()
    {
      projectDataSpawn.exeStageObjSpawn();
    }
    #endregion メソッド

    #region インスタンス変数
    public ProjectDataSpawn projectDataSpawn;
    #endregion インスタンス変数

}
