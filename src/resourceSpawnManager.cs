using System.Collections.Generic;
using UnityEngine;

public class resourceSpawnManager : MonoBehaviour
{
    #region インスタンス変数
    public GameObject resourceSpawnObj;
    public int suu;
    public int size;
    public List<resourceSpawn> resourceSpawnList;
    public GameObject player;
    public IMainManager iMainManager;
    #endregion インスタンス変数
    #region メソッド

    #region ゲームループ
    /// <summary>
    /// Builds a suu by suu grid, size apart, centred on the player. With suu 3 and size 10, x and z
    /// are the player's -10, 0 and 10; with suu 2, -5 and 5.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < suu; i++)
        {
            for (int j = 0; j < suu; j++)
            {
                Vector3 posExe = player.transform.position + new Vector3(j * size - size * (suu - 1) / 2f, 0, i * size - size * (suu - 1) / 2f);
                GameObject resourceSpawnObj1 = Instantiate(resourceSpawnObj, posExe, transform.rotation);
                resourceSpawnObj1.transform.SetParent(transform);
                // Both assignments land before the new spawner's Start, which spawns at once and
                // needs iMainManager.
                resourceSpawnObj1.GetComponent<resourceSpawn>().setPlayer(player.transform);
                resourceSpawnObj1.GetComponent<resourceSpawn>().iMainManager=iMainManager;
            }
        }

    }
    #endregion ゲームループ


    #endregion メソッド
}
