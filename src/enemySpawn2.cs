using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.AI;

/// <summary>
/// Reuses pooled characters from enemyList by model name and builds a new one only when none is
/// found.
/// </summary>
public class enemySpawn2 : spawn2
{
    public bool spawnPlaying;
    public float spawnTime;

    //敵味方のリンクがない時のスポーンエリア
    public List<Transform> notTeamLinkSawnPosList;

    public float posMaxSise = 100.0f;
    public float inputSpawnTime = 5.0f;
    public Transform player;
    public Transform parrent;

    public enemyList enemyList;

    private GameObject charaObj1;
    private Vector3 pos1;

    /// <summary>
	/// 開始
	/// </summary>
	void Awake ()
	{
        //ISpawnManager取得
        if(iSpawnManager == null)
        {
            // Needs a scene object named "spawnManager" that implements ISpawnManager.
            iSpawnManager = GameObject.Find("spawnManager").GetComponent<ISpawnManager>();
        }

        //iSpawnManagerからゲームオブジェクトを取得する
        if (charaObj == null)
        {
            charaObj = iSpawnManager.getCharaObj();
        }

        // Prepares one inactive character per model in Awake, so later spawns mostly reuse pooled
        // objects; the set model number is kept for them.
        int bangou = modelBangou;
        for (int scounter = 0; scounter < enemyModelList.Count; scounter++)
        {
            modelBangou = scounter;
            iniSpawn();
        }
        modelBangou = bangou;
    }


    public void iniSpawn ()
    {
        //データ作成
        charaObj1 = enemyList.checkEnemy(enemyModelList[modelBangou].GetComponent<modelInfo>().objName);
        // A pooled character is reused without iniChara here, because iniChara runs below either
        // way.
        if(charaObj1 == null)
        {
            charaObj1 = iSpawnManager.exeSpawnModelCharaObj(enemyModelList[modelBangou], charaObj);
            enemyList.setEnemy(charaObj1);
        }
        // A pooled character is kept hidden, so it is shown first so that its parts can be found.
        charaObj1.SetActive(true);

        //配置
        charaObj1.GetComponentInChildren<charaBase>().transform.localPosition = Vector3.zero;

        //距離
        charaObj1.GetComponentInChildren<playerDistanceManager>().iniPlayerDistance(this);
        //spawnBaseと親子関係にする
        charaObj1.GetComponentInChildren<charaBase>().spawnBase = this;
        //親子関係
        charaObj1.transform.SetParent(parrent);
        //スポーン位置
        charaObj1.transform.position = pos();
        //キャラクターを、接地確認のColliderの大きさの半分の分だけポジションを上にずらしておく
        //(CharacterController)controllerの高さ(height)を使用する
        charaObj1.transform.position += new Vector3(0.0f, charaObj1.GetComponentInChildren<CharacterController>().height / 2,0.0f);

        charaObj1.GetComponentInChildren<charaBase>().iniChara();
        //データをオフ
        charaObj1.SetActive(false);
    }

	/// <summary>
	/// Updateは毎フレーム呼び出される
	/// </summary>
	void Update ()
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

        spawnTime = Mathf.Clamp(spawnTime - Time.deltaTime, 0.0f, 999.0f);
        if (spawnTime <= 0.0f)
        {
            spawnTime = inputSpawnTime;
            //敵の生成
            spawnSuu++;

            // ランダムにキャラクターを選択
            if (modelBangouRandom)
            {
                modelBangou = Random.Range(0, enemyModelList.Count);
            }
            exeSpawnModelCharaObj();
        }
    }

    public void exeSpawnModelCharaObj()
    {
        charaObj1 = enemyList.checkEnemy(enemyModelList[modelBangou].GetComponent<modelInfo>().objName);
        if (charaObj1 != null)
        {
            // A reused character is reset here, where iniSpawn does it after placement; it is kept
            // hidden, so it is shown first so that its parts can be found.
            charaObj1.SetActive(true);
            charaObj1.GetComponentInChildren<IAiChara>().getEnemyChara().iniChara();
        }
        else
        {
            charaObj1 = iSpawnManager.exeSpawnModelCharaObj(enemyModelList[modelBangou], charaObj);
            enemyList.setEnemy(charaObj1);
        }

        //配置
        charaObj1.GetComponentInChildren<charaBase>().transform.localPosition = Vector3.zero;

        //距離
        charaObj1.GetComponentInChildren<playerDistanceManager>().iniPlayerDistance(this);
        //spawnBaseと親子関係にする
        charaObj1.GetComponentInChildren<charaBase>().spawnBase = this;
        //親子関係
        charaObj1.transform.SetParent(parrent);
        //スポーン位置
        charaObj1.transform.position = pos();
        //キャラクターを、接地確認のColliderの大きさの半分の分だけポジションを上にずらしておく
        //(CharacterController)controllerの高さ(height)を使用する
        charaObj1.transform.position += new Vector3(0.0f, charaObj1.GetComponentInChildren<CharacterController>().height / 2, 0.0f);
        //データをオン
        charaObj1.SetActive(true);
    }

    //スポーンポイントの取得処理
    public Vector3 pos()
    {
        // Each spawn point starts again from this spawner's place.
        pos1 = transform.position;
        //1.playerからの距離
        if (GetComponent<playerPos>()) { pos1 = GetComponent<playerPos>().player.transform.position; }
        //2.円状の位置を開始地とする
        if (GetComponent<circlePos2>()) { pos1 += GetComponent<circlePos2>().circlePosExe(); }
        //3.特定の座標を開始地とする
        if (GetComponent<pointPos>()) { pos1 = GetComponent<pointPos>().getPointPos();  }
       //4.プレイヤーから攻撃可能位置を計算する
        if (GetComponent<spawnPlayerForwardPos>()) { pos1 = GetComponent<spawnPlayerForwardPos>().posExe(); }

        //マップ情報と比較して、予め取得したmapInfoから地面の高さを計算する
        if (GetComponent<mapHeight>())
        {
            // charaObj1 must already be set, since the ground probe sizes its box from that
            // character's controller.
            pos1 = GetComponent<mapHeight>().getMapHeight(pos1, charaObj1.GetComponentInChildren<IChara>().gameObject);
        }

        return pos1;
    }

    /// <summary>
	/// 復活処理
	/// </summary>
	public override void revival (baseObject baseObject)
    {
        // Revival adds offsets to this spawner's place and ignores mapHeight, unlike pos().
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
        notTeamLinkSawnPosList = new List<Transform>();
    }

    /// <summary>
	/// 敵味方のリンクがない時のスポーンエリアリストの追加
	/// </summary>
	public void setNotTeamLinkCurrentSpawnPos(Transform posObj)
    {
        if (notTeamLinkSawnPosList.IndexOf(posObj) == -1)
        {
            notTeamLinkSawnPosList.Add(posObj);
        }
    }
}
