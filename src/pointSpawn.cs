/*
 * Spawner on a node that keeps up to spawnSuuMax point objects, filling the quota in Start and
 * adding one every 5 seconds while below it. Each spawn gets this spawner, the node's team and
 * material, its muteki state and the player, then the node's links are rebuilt. allDestory, called
 * by node after a team change, empties it and resets the count.
 */
using UnityEngine;

public class pointSpawn : spawnBase
{

    #region インスタンス変数
    public spawnBase red_spawn;
    public spawnBase blue_spawn;
    public GameObject pointObj;
    public float time;
    public pointLinkManager pointLinkManager;
    public Transform player;//spawnChara用。
    #endregion インスタンス変数
    #region メソッド
    #region ゲームループ
    private void Start()
    {
        //初期用スポーン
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
        // time is clamped to 0..999; when it reaches 0 one object spawns and the timer restarts at
        // 5, so a missing object is replaced within 5 seconds.
        time = Mathf.Clamp(time - Time.deltaTime, 0, 999);
        if (time <= 0)
        {
            time = 5;
            spawnExe();
        }
    }
    #endregion ゲームループ
    public void spawnExe()
    {
        GameObject pointObj1 = Instantiate(pointObj, transform.position, transform.rotation);
        pointObj1.GetComponentInChildren<charaBase>().spawnBase = this;
        pointObj1.GetComponentInChildren<teamManager>().setAllTeam(GetComponent<team>().team1);
        pointObj1.GetComponentInChildren<charaBase>().materialChange(GetComponent<team>().team1);
        pointObj1.GetComponentInChildren<pointChara>().enemyPointManager = transform.parent.GetComponent<enemyPointManager>();
        // The turret's death handler changes this point's team, so it is given the point too.
        deathexePointChara death = pointObj1.GetComponentInChildren<deathexePointChara>();
        if (death)
        {
            death.spawnBase = this;
            death.enemyPointManager = transform.parent.GetComponent<enemyPointManager>();
        }
        pointObj1.GetComponentInChildren<muteki>().setMuteki(GetComponent<muteki>().muteki1);
        pointObj1.transform.SetParent(this.transform);
        spawnSuu += 1;

        // The prefab's first child must hold a pointChara_spawn child with enemySpawn.
        pointObj1.transform.GetChild(0).Find("pointChara_spawn").GetComponent<enemySpawn>().player = player;

        // Rebuilding links on every spawn also recolours existing links to the current teams.
        GetComponent<node>().nodeLink();
    }

    public void allDestory()
    {
        //敵と大砲を破壊する。
        foreach (Transform child in transform)
        {
            Destroy(child.gameObject);
        }

        //自分のスポーンリストから消す。
        blue_spawn.deleteSpawnPos(transform);
        // Resetting spawnSuu lets Update refill the node; Destroy is deferred to frame end, so the
        // children remain until then.
        red_spawn.deleteSpawnPos(transform);

        //スポーン数を消す。
        spawnSuu = 0;
    }
    #endregion メソッド
}
