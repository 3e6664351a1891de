/*
 * Spawns traps around the player. Awake creates one hidden, registered instance per model, and
 * Start places one trap at each position of an attached spawnPos. Update then spawns on a timer
 * while spawnPlaying is set, until spawnSuu reaches spawnSuuMax. exeSpawnModel reuses an instance
 * enemyList finds by the model's objName, otherwise creating and registering one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class trapSpawn:spawnBase
{
    public bool spawnPlaying;
    public float inputSpawnTime = 5;
    public GameObject trapObj;

    public List<GameObject> trapModelList;
    public float spawnTime;


    public List<Transform> notTeamLinkSawnPosList;
    public bool indexBangouRandom;
    public int indexBangou;

    public enemyList enemyList;



    private GameObject trapObj1;
    private Vector3 pos1;

	void Awake()
    {
		// Without an assigned spawn manager, one is looked up by name, so a scene object named
		// spawnManager is needed.
		if(iSpawnManager==null){ iSpawnManager = GameObject.Find("spawnManager").GetComponent<ISpawnManager>();}


		if(trapObj==null){ trapObj = iSpawnManager.getTrapObj();}
        // The set indexBangou is kept for the timed spawns.
        int bangou = indexBangou;
        // iniSpawn reads indexBangou as its model index, so it is stepped through every model
        // here.
        for (int i = 0; i < trapModelList.Count; i++)
        {
            indexBangou = i;
            iniSpawn();
        }
        indexBangou = bangou;
    }

	private void Start()
    {
		if(GetComponent<spawnPos>()==null){ return; }
		// One trap at each listed place, the models taken in turn.
		int bangou = indexBangou;
		for (int i = 0; i < GetComponent<spawnPos>().posList.Count; i++)
		{
			// Models are taken in turn: 5 positions with 2 models give models 0, 1, 0, 1, 0.
			indexBangou = i % trapModelList.Count;
			exeSpawnModel();
			// Set after exeSpawnModel, this listed position replaces the one pos() gave.
			trapObj1.transform.position = GetComponent<spawnPos>().posList[i].position;
		}
		indexBangou = bangou;
    }

    void Update()
    {
        if (!spawnPlaying) { return; }
        if (spawnSuu >= spawnSuuMax) { return; }

        //タイマー
        spawnTime = Mathf.Clamp(spawnTime - Time.deltaTime, 0, 999);
        //タイマー更新
        if (spawnTime <= 0)
        {
            // With inputSpawnTime 5, one trap appears about every 5 seconds until spawnSuuMax have
            // been spawned.
            spawnTime = inputSpawnTime;
			if(indexBangouRandom){
            	indexBangou = UnityEngine.Random.Range(0,trapModelList.Count);
			}

			exeSpawnModel();


            spawnSuu++;
        }

    }

    public void iniSpawn()
	{
		trapObj1 = iSpawnManager.exeSpawnModelCharaObj(trapModelList[indexBangou], trapObj);

		enemyList.setEnemy(trapObj1);

		// Each trap model is expected to carry a playerDistanceManager and a trap component in its
		// children.
		trapObj1.GetComponentInChildren<playerDistanceManager>().iniPlayerDistance(this);

		//親/位置
		trapObj1.transform.SetParent(this.transform);
		trapObj1.transform.position = pos();

		//初期化
		trapObj1.GetComponentInChildren<trap>().iniChara();

		//終わり
		trapObj1.SetActive(false);
	}

	public void exeSpawnModel()
    {
		//生存している物があれば生成をしない
		trapObj1 = enemyList.checkEnemy(trapModelList[indexBangou].GetComponent<modelInfo>().objName);
		if(trapObj1!=null){
			// A kept trap is hidden; it is shown first so that its parts can be found.
			trapObj1.SetActive(true);
			trapObj1.GetComponentInChildren<trap>().iniChara();
		}else{
			trapObj1 = iSpawnManager.exeSpawnModelCharaObj(trapModelList[indexBangou], trapObj);
			enemyList.setEnemy(trapObj1);
		}

		//プレイヤー接近スクのスポーン
		trapObj1.GetComponentInChildren<playerDistanceManager>().iniPlayerDistance(this);

		//親/位置
		trapObj1.transform.SetParent(this.transform);
		trapObj1.transform.position = pos();

		//終わり
		trapObj1.SetActive(true);
    }
	public Vector3 pos(){
		// Needs playerPos and circlePos2 on this object; the result is the player's position plus
		// the circle offset.
		pos1 = GetComponent<playerPos>().player.transform.position;
		pos1 += GetComponent<circlePos2>().circlePosExe();

        if (GetComponent<mapHeight>())
        {
			// The height uses the IChara under the trapObj body, not under the spawned trap.
			pos1 = GetComponent<mapHeight>().getMapHeight(pos1, trapObj.GetComponentInChildren<IChara>().gameObject);
        }
        return pos1;
	}

	override public void revival(baseObject baseObject)
    {
        Vector3 pos = transform.position;
        if (GetComponent<circlePos>())
        {
            pos += GetComponent<circlePos>().circlePosExe(this.spawnSuu, this.spawnSuuMax);
        }
        if (GetComponent<randomPos>())
        {
            pos += GetComponent<randomPos>().posExe();
        }
        if (GetComponent<playerPos>())
        {
            pos += GetComponent<playerPos>().player.transform.position;
        }

        //内容
        // The border points are listed only where enemyPointManager keeps them.
        if (notTeamLinkSawnPosList.Count > 0)
        {
            // Integer Random.Range excludes its upper bound, so any listed point can be picked.
            pos += notTeamLinkSawnPosList[UnityEngine.Random.Range(0, notTeamLinkSawnPosList.Count)].position;
        }
        baseObject.transform.position = pos;
    }

    public void currentSawnPosListIni()
    {
		notTeamLinkSawnPosList = new List<Transform>();
    }
    public void setNotTeamLinkCurrentSpawnPos(Transform posObj)
    {
        // A point already listed is not added twice, so each point has an equal chance in revival.
        if (notTeamLinkSawnPosList.IndexOf(posObj) == -1)
        {
            notTeamLinkSawnPosList.Add(posObj);
        }
    }


}
