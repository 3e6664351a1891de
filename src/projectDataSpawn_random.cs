/*
 * Scatters key items at random: it collects the key-item markers, shuffles them, and places
 * model1Suu copies of model1 and then model2Suu copies of model2 at the first shuffled markers.
 */
using System.Collections.Generic;
using UnityEngine;

public class projectDataSpawn_random : ProjectDataSpawn
{
	public GameObject model1;
	public int model1Suu;

	public GameObject model2;
	public int model2Suu;

	Vector3 pos;

    void Start()
    {
		//キーアイテム
		List<Transform> spawnPosList = new List<Transform>();
		GameObject itemAll = iStageManager.getkeyItems();
		for (int i = 0; i < itemAll.transform.childCount; i++)
		{
			spawnPosList.Add(itemAll.transform.GetChild(i));
		}

		//ランダムシャッフル
		for (int i = 0; i < spawnPosList.Count; i++)
		{
            // Integer Random.Range excludes the upper bound, so each slot swaps with itself or a
            // later one, giving an even Fisher-Yates shuffle.
            int randomIndex = UnityEngine.Random.Range(i, spawnPosList.Count);
			Transform temp = spawnPosList[i];
			spawnPosList[i] = spawnPosList[randomIndex];
			spawnPosList[randomIndex] = temp;
		}

		//配置
		for (int i = 0; i < model1Suu; i++)
		{
			spawnExe2(model1,spawnPosList[i].position,keyItemParrent);
		}
		// Continues after model1's markers: with 5 markers, model1Suu 2 and model2Suu 1, model1
		// goes to slots 0 and 1 and model2 to slot 2.
		for (int i = model1Suu; i < model1Suu+model2Suu; i++)
		{
			spawnExe2(model2, spawnPosList[i].position,keyItemParrent);
		}
    }

	public void spawnExe2(GameObject model,Vector3 spawnPos,Transform parrent){
		pos = Vector3.zero;

		pos += spawnPos;

		//生成＆親
		GameObject modelObj = Object.Instantiate(model,pos,this.transform.rotation);
		modelObj.transform.SetParent(parrent);
		if(modelObj.transform.GetComponentInChildren<playerDistanceManager>()){
			modelObj.transform.GetComponentInChildren<playerDistanceManager>().iniPlayerDistance(this);
		}
	}
}
