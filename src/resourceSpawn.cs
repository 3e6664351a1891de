/*
 * Spawner that scatters resource objects around itself: Start fills spawnSuuMax slots and Update
 * adds one every inputSpawnTime seconds while below the quota. Each object is picked from
 * resourceList at random, parented here, linked back to this spawner and registered with
 * iMainManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class resourceSpawn : spawnBase
{
    #region インスタンス変数
    #region 資源生成
    //1資源整数
    //予約
    //2ゴールド
    public List<GameObject> resourceList;
    public float spawnTime;
    #endregion 資源生成
    public Transform player;
    public IMainManager iMainManager;
    #endregion インスタンス変数
    #region メソッド

    #region ゲームループ
    private void Start()
    {
        for (int i = 0; i < spawnSuuMax; i++)
        {
            spawnExe();
        }
    }
    private void Update()
    {
        if (spawnSuu >= spawnSuuMax)
        {
            return;
        }
        spawnTime = Mathf.Clamp(spawnTime - Time.deltaTime, 0, 999);
        if (spawnTime <= 0)
        {
            spawnTime = inputSpawnTime;
            spawnExe();
        }
    }
    #endregion ゲームループ
    public float posMaxSise = 100;
    public float inputSpawnTime = 5.0f;
    public void spawnExe()
    {
        // The position is random in a square of side posMaxSise centred on this spawner; with 100,
        // x and z each fall between -50 and 50.
        Vector3 lastSpawnPos = new Vector3(Random.Range(0, posMaxSise) - posMaxSise / 2, 0, Random.Range(0, posMaxSise) - posMaxSise / 2);
        lastSpawnPos += transform.position;

        //どの資源を配置するか、乱数で行う
        float a = Random.Range(0f, 1f);
        int exeSpawnResourceNo=0;
        // Weights the choice: index 0 when a is below 0.1 (about 10%), 1 below 0.4 (30%), else 2
        // (60%); resourceList needs at least three entries.
        if (a < 0.1f)
        {
            exeSpawnResourceNo = 0;
        }
        else if (a < 0.4f)
        {
            exeSpawnResourceNo = 1;
        }
        else
        {
            exeSpawnResourceNo = 2;
        }


        GameObject resourceObj1 = Instantiate(resourceList[exeSpawnResourceNo], lastSpawnPos, transform.rotation);
        // The prefab's first child must carry charaBase.
        resourceObj1.transform.GetChild(0).GetComponent<charaBase>().spawnBase = this;
        resourceObj1.transform.SetParent(transform);

        iMainManager.simulationList_setMap(resourceObj1);

        spawnSuu += 1;
    }

    public void setPlayer(Transform player)
    {
        this.player = player;
    }
    #endregion メソッド
}
