/*
 * A spawner that instantiates enemy prefabs from a list around its own position, gives them its
 * team and registers itself as their spawn base. spawnStart fills it at once with spawnSuuMax
 * enemies. After that, while spawnPlaying is set, Update counts spawnTime down and adds one every
 * inputSpawnTime seconds until spawnSuu reaches spawnSuuMax. Offsets from optional circlePos,
 * circlePos2, randomPos and playerPos components on this object are summed onto the position.
 * revival moves an existing object to a freshly computed position, and the notTeamLink list holds
 * the border points that enemyPointManager registers.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.AI;

public class enemySpawn : spawnBase
{
    public bool spawnPlaying;
    public List<GameObject> enemyList;
    /// <summary>
    /// This holds the seconds left until the next timed spawn and is reset to inputSpawnTime after
    /// each one.
    /// </summary>
    public float spawnTime;

    //敵味方のリンクがない時のスポーンエリア
    public List<Transform> notTeamLinkSawnPosList;

    public float posMaxSise = 100.0f;
    public float inputSpawnTime = 5.0f;

    /// <summary>
    /// teamObj's team component supplies the team string that sets each enemy's team and material.
    /// </summary>
    public GameObject teamObj;
    public Transform player;

    /// <summary>
    /// When this is set, indexBangou is replaced by a random index on each spawn; otherwise the
    /// fixed index picks the prefab.
    /// </summary>
    public bool indexBangouRandom;
    public int indexBangou;

    public spawnExeInfo spawnExeInfo;
    /// <summary>
	/// 開始
	/// </summary>
	void Start()
    {

    }

    public void spawnStart()
    {
        // Each call adds spawnSuuMax enemies whatever spawnSuu already is. Starting from 0,
        // spawnSuu then equals spawnSuuMax, and the Update check stops timed spawns.
        for (int scounter = 0; scounter < spawnSuuMax; scounter++)
        {
            spawnExe();
        }
    }

    /// <summary>
	/// 更新
	/// </summary>
	private void Update()
    {
        //スポーン動作中じゃないなら更新はしない
        if (!spawnPlaying)
        {
            return;
        }
        //生成数が上限に達していたら生成しない
        if (spawnSuu >= spawnSuuMax)
        {
            return;
        }

        // The timer is clamped at zero, so a long frame cannot push it negative. For example, 0.3
        // s left minus a 0.5 s frame gives 0, and the spawn happens this frame.
        spawnTime = Mathf.Clamp(spawnTime - Time.deltaTime, 0.0f, 999.0f);
        if (spawnTime <= 0.0f)
        {
            spawnTime = inputSpawnTime;
            //敵の生成
            spawnExe();
        }
    }

    /// <summary>
	/// スポーンを生成する
	/// </summary>
	public void spawnExe()
    {
        Vector3 pos = transform.position;

        //円状にスポーンする
        if (GetComponent<circlePos>())
        {
            // Offsets are added to this spawner's place.
            pos += GetComponent<circlePos>().circlePosExe(spawnSuu, spawnSuuMax);
        }
        //円状にスポーンする
        if (GetComponent<circlePos2>())
        {
            pos += GetComponent<circlePos2>().circlePosExe();
        }
        //ランダムにスポーンする
        if (GetComponent<randomPos>())
        {
            pos += GetComponent<randomPos>().posExe();
        }
        //プレイヤー位置を加える
        if (GetComponent<playerPos>())
        {
            // The player position is added to the spawner's own place rather than replacing it.
            pos += GetComponent<playerPos>().player.transform.position;
        }
        if (GetComponent<terrainHeight>())
        {
            // Terrain snapping runs after all offsets and replaces only the height.
            pos = new Vector3(pos.x, GetComponent<terrainHeight>().getTerrainHeight(pos), pos.z);
        }

        //敵の生成
        if (indexBangouRandom)
        {
            // Random.Range with int bounds excludes the maximum, so the index stays inside
            // enemyList.
            indexBangou = Random.Range(0, enemyList.Count);
        }
        GameObject enemy = Instantiate(enemyList[indexBangou], pos, transform.rotation);

        //spawnBaseと親子関係にする
        enemy.GetComponentInChildren<charaBase>().spawnBase = this;
        // The team is read from teamObj on each spawn, so changing teamObj's team affects only
        // later enemies.
        enemy.GetComponentInChildren<team>().setTeam(teamObj.GetComponent<team>().team1);
        enemy.GetComponentInChildren<charaBase>().materialChange(teamObj.GetComponent<team>().team1);

        //追加情報
        if (spawnExeInfo)
        {
            spawnExeInfo.setSpawnExeInfo(enemy);
        }

        //弾のリストを設定
        IWeaponManager weaponManager = enemy.GetComponentInChildren<IChara>().iWeaponManager;
        weaponManager.gameObject.GetComponent<weaponChange>().bulletList = GameObject.Find("bulletList").GetComponent<bulletList>();

        //Sceneとenemyの親子関係を変更
        enemy.transform.SetParent(transform);

        //playerとの距離を計測する
        if (enemy.GetComponentInChildren<playerDistanceManager>())
        {
            enemy.GetComponentInChildren<playerDistanceManager>().iniPlayerDistance(this);
        }

        //生成数にプラス
        spawnSuu++;
    }

    /// <summary>
	/// 復活処理
	/// </summary>
	/// <param name="baseObject"></param>
	public override void revival(baseObject baseObject)
    {
        Vector3 pos = transform.position;

        //円状にスポーンする
        if (GetComponent<circlePos>())
        {
            // This uses the current spawnSuu, which equals spawnSuuMax after a full spawnStart.
            // The angle is then 360 / max * max = 360 degrees, the same slot as 0.
            pos += GetComponent<circlePos>().circlePosExe(spawnSuu, spawnSuuMax);
        }
        //円状にスポーンする
        if (GetComponent<circlePos2>())
        {
            pos += GetComponent<circlePos2>().circlePosExe();
        }
        //ランダムにスポーンする
        if (GetComponent<randomPos>())
        {
            pos += GetComponent<randomPos>().posExe();
        }
        //プレイヤー位置を加える
        if (GetComponent<playerPos>())
        {
            pos += GetComponent<playerPos>().player.transform.position;
        }

        if (GetComponent<spawnPos>())
        {
            // spawnPos adds its target's world position on top of this spawner's own position and
            // any offsets, so all of them are summed.
            pos += GetComponent<spawnPos>().pos.position;
        }

        baseObject.transform.position = pos;
    }

    /// <summary>
    /// A point that is no longer this team's border leaves the list.
    /// </summary>
    public override void deleteSpawnPos(Transform a)
    {
        notTeamLinkSawnPosList.Remove(a);
    }

    /// <summary>
	/// 敵味方のリンクがない時のスポーンエリアリスト
	/// </summary>
	public void currentSawnPosListIni()
    {
        // Replacing the list drops all earlier entries; enemyPointManager calls this before each
        // rescan.
        notTeamLinkSawnPosList = new List<Transform>();
    }

    /// <summary>
	/// 敵味方のリンクがない時のスポーンエリアリストの追加
	/// </summary>
	public void setNotTeamLinkCurrentSpawnPos(Transform posObj)
    {
        // Duplicate points are skipped, so the list holds each border transform once.
        if (notTeamLinkSawnPosList.IndexOf(posObj) == -1)
        {
            notTeamLinkSawnPosList.Add(posObj);
        }
    }
}
