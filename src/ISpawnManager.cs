/*
 * Front for SpawnManager: the two spawn calls are passed on to its exeSpawn and exeSpawn2, and the
 * getters return its trapObj and charaObj.
 */
using UnityEngine;

public class ISpawnManager : MonoBehaviour
{
    #region メソッド
    public GameObject exeSpawnModelCharaObj(GameObject model, GameObject charaObj)
    {
        return spawnManager.exeSpawn.exeSpawnModelCharaObj(model, charaObj);
    }

    public GameObject exeSpawnexeCharaObj(GameObject modelobjChar)
    {
        return spawnManager.exeSpawn2.exeSpawnexeCharaObj(modelobjChar);
    }

    public GameObject getTrapObj()
    {
        return spawnManager.trapObj;
    }

    public GameObject getCharaObj()
    {
        return spawnManager.charaObj;
    }
    #endregion メソッド
    #region インスタンス変数

    /// <summary>
    /// Must be assigned, since every method here reads through it.
    /// </summary>
    public SpawnManager spawnManager;
    #endregion インスタンス変数
}
