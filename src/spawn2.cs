/*
 * Spawner subclass holding only settings: charaObj, enemyModelList with modelBangouRandom and
 * modelBangou, teamObj and spawnExeInfo; it adds no behaviour.
 */
using System.Collections.Generic;
using UnityEngine;

public class spawn2 : spawnBase
{
    #region インスタンス変数
    public GameObject charaObj;
    public List<GameObject> enemyModelList;

    public bool modelBangouRandom;
    public int modelBangou;

    public GameObject teamObj;

    #region 新spawn
    public spawnExeInfo spawnExeInfo;//出現する物に持たせる情報。
    #endregion 新spawn

    #endregion インスタンス変数
}
