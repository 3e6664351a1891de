/*
 * A spawn2 spawner that builds each enemy from a shared character prefab (charaObj) and a model
 * chosen from enemyModelList. It fills up with spawnSuuMax enemies on spawnStart. Then, while
 * spawnPlaying is set, it adds one every inputSpawnTime seconds until spawnSuu reaches
 * spawnSuuMax. Each spawn computes a position from optional components on this object and links
 * the model's hit, animation and model manager parts to the character. It then builds the AI state
 * selector from the model's aiModelInfo, copies status and items, sets team, bullets and distance
 * tracking, and activates the character last.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.AI;

public class enemySpawn1 : spawn2
{
    public bool spawnPlaying;
    public float spawnTime;

    //敵味方のリンクがない時のスポーンエリア
    public List<Transform> notTeamLinkSawnPosList;

    public float posMaxSise = 100.0f;
    public float inputSpawnTime = 5.0f;

    public Transform player;

    /// <summary>
	/// 開始
	/// </summary>
	void Start()
    {

    }

    public void spawnStart()
    {
        // Starting from 0, this leaves spawnSuu at spawnSuuMax, so Update adds no timed spawns
        // until the count drops.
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

        // The timer is clamped at zero, so one long frame triggers at most one spawn and then
        // restarts the full interval.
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
        // Order matters here. playerPos and spawnPlayerForwardPos replace the running position,
        // while the circle and random components add to it, so spawnPlayerForwardPos discards any
        // circle offset computed before it.
        Vector3 pos = transform.position;

        //プレイヤー位置から得る場合
        if (GetComponent<playerPos>())
        {
            pos = GetComponent<playerPos>().player.transform.position;
        }
        //円状にスポーンする,
        if (GetComponent<circlePos>())
        {
            // For example, with spawnSuuMax 6, the enemy spawned as number 2 is turned 360 / 6 * 2
            // = 120 degrees around this object's up axis from its forward direction.
            pos += GetComponent<circlePos>().circlePosExe(spawnSuu, spawnSuuMax);
        }
        //円状にスポーンする
        if (GetComponent<circlePos2>())
        {
            pos += GetComponent<circlePos2>().circlePosExe();
        }
        //プレイヤーの前方から近いパネルを取得する　player, spawnBase
        if (GetComponent<spawnPlayerForwardPos>())
        {
            pos = GetComponent<spawnPlayerForwardPos>().posExe();
        }

        //ランダムにスポーンする
        if (GetComponent<randomPos>())
        {
            pos += GetComponent<randomPos>().posExe();
        }

        if (GetComponent<terrainHeight>())
        {
            // Terrain snapping runs last and replaces only the height.
            pos = new Vector3(pos.x, GetComponent<terrainHeight>().getTerrainHeight(pos), pos.z);
        }

        //キャラオブジェクトのインスタンス
        GameObject chara = Instantiate(charaObj, pos, transform.rotation);
        IChara chara1 = chara.GetComponentInChildren<IChara>();

        // ランダムにキャラクターを選択
        if (modelBangouRandom)
        {
            // The int overload excludes the maximum, so the index stays inside enemyModelList.
            modelBangou = Random.Range(0, enemyModelList.Count);
        }
        //生成する敵情報
        GameObject enemyModel = Instantiate(
            enemyModelList[modelBangou],
            pos,
            transform.rotation);

        //名前の設定
        chara.name = enemyModel.GetComponent<modelInfo>().objName;
        Debug.Log(chara);

        //モデル情報の読み込み
        enemyModel.GetComponent<modelInfo>().transform.SetParent(chara.GetComponentInChildren<IAiChara>().iModelManager.transform);
        enemyModel.GetComponent<modelInfo>().transform.localRotation = Quaternion.identity;
        enemyModel.GetComponent<modelInfo>().transform.localPosition = enemyModel.GetComponent<modelInfo>().pos;
        // This link is not guarded, so each model used here needs an atariHantei.
        enemyModel.GetComponent<modelInfo>().atariHantei.iChara = chara.GetComponentInChildren<IChara>();

        // An animatorEnemy on the model is required here too, since its callbacks need the
        // character link before playback starts.
        enemyModel.GetComponent<animatorEnemy>().iChara = chara1;
        enemyModel.GetComponent<animatorEnemy>().setPlaying(true);

        // The model manager receives the model's info only after the model has been parented and
        // posed.
        chara1.iModelManager.setIniInfo(enemyModel.GetComponent<modelInfo>());

        //modelに記載の囲いの大きさ
        chara.GetComponentInChildren<NavMeshAgent>().radius = enemyModel.GetComponent<modelInfo>().agent_radius;

        /***********aiデータを制作する***********/
        aiModelInfo aiModelInfo = enemyModel.GetComponent<modelInfo>() as aiModelInfo;

        //instantiateで親子関係が、親を起点にするとうまくいかなかったので
        //gameObjectの親に変更
        iSelectAiState iSelectAiState = Instantiate(
            aiModelInfo.iSelectAiState,
            chara.transform.position,
            chara.transform.localRotation,
            chara.GetComponentInChildren<enemyChara>().enemyAiBase.transform);
        // This requires the model's modelInfo to be an aiModelInfo, since the cast gives null
        // otherwise. The new selector is stored on the AI base before setInfo receives the whole
        // character.
        chara.GetComponentInChildren<enemyChara>().enemyAiBase.iSelectAiState = iSelectAiState;
        chara.GetComponentInChildren<enemyChara>().enemyAiBase.iSelectAiState.setInfo(chara);

        //ステータス情報
        chara.GetComponentInChildren<IChara>().iStatus.setStatus(enemyModel.GetComponent<modelInfo>().iStatus);

        //アイテム情報
        enemyModel.GetComponent<modelInfo>().iniItemManager.iniSet(chara.GetComponentInChildren<IChara>().iItemManager);

        //spawnBaseと親子関係にする
        chara.GetComponentInChildren<charaBase>().spawnBase = this;
        Debug.Log(chara.GetComponentInChildren<team>());
        Debug.Log(teamObj);
        // The team string from teamObj sets both the team and the material on each spawn.
        chara.GetComponentInChildren<team>().setTeam(teamObj.GetComponent<team>().team1);
        chara.GetComponentInChildren<charaBase>().materialChange(teamObj.GetComponent<team>().team1);

        //追加情報
        if (spawnExeInfo)
        {
            spawnExeInfo.setSpawnExeInfo(chara);
        }

        //弾のリストを設定
        IWeaponManager weaponManager = chara.GetComponentInChildren<IChara>().iWeaponManager;
        // An active scene object named bulletList must exist for this lookup.
        weaponManager.gameObject.GetComponent<weaponChange>().bulletList = GameObject.Find("bulletList").GetComponent<bulletList>();

        //spawnと親子関係を変更
        chara.transform.SetParent(transform);

        //playerとの距離を計測する
        if (chara.GetComponentInChildren<playerDistanceManager>())
        {
            // Distance tracking is bound after the character is reparented under this spawner.
            chara.GetComponentInChildren<playerDistanceManager>().iniPlayerDistance(this);
        }

        //アクティブ化
        chara.gameObject.SetActive(true);

        //生成数にプラス
        spawnSuu++;
    }

    /// <summary>
	/// 復活処理
	/// </summary>
	public override void revival (baseObject baseObject)
    {
        // Here playerPos adds to the spawner's position, whereas spawnExe replaces it; revival
        // also ignores spawnPlayerForwardPos and terrainHeight.
        Vector3 pos = transform.position;

        //円状にスポーンする
        if (GetComponent<circlePos>())
        {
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
            pos += GetComponent<spawnPos>().pos.position;
        }

        baseObject.transform.position = pos;
    }

    /// <summary>
	/// 敵味方のリンクがない時のスポーンエリアリスト
	/// </summary>
	public void currentSawnPosListIni()
    {
        // Replacing the list drops all earlier entries before a rescan refills it.
        notTeamLinkSawnPosList = new List<Transform>();
    }

    /// <summary>
	/// 敵味方のリンクがない時のスポーンエリアリストの追加
	/// </summary>
	public void setNotTeamLinkCurrentSpawnPos(Transform posObj)
    {
        // Duplicate points are skipped, so each border transform appears once.
        if (notTeamLinkSawnPosList.IndexOf(posObj) == -1)
        {
            notTeamLinkSawnPosList.Add(posObj);
        }
    }
}
