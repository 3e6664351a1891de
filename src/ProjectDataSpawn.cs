/*
 * Builds a stage from marker objects the stage manager provides, spawning traps, enemies, treasure
 * chests and key items at each marker's position and rotation, under one parent per group. Trap
 * and enemy markers supply a model through projectDataObj and are spawned with trapObj or charaObj
 * as the body. Chest and key-item markers are spawned from the marker object itself. revival
 * places a revived object using whichever position components are attached.
 */
using UnityEngine;

public class ProjectDataSpawn : spawnBase
{
	public GameObject charaObj;
	public GameObject trapObj;
	public int indexBangou;

	public IStageManager iStageManager;
	public Transform keyItemParrent;
	public Transform trapsParrent;
	public Transform tresureChestsParrent;
	public Transform enemysParrent;



    public void exeStageObjSpawn()
	{
		//トラップ
		GameObject trapAll = iStageManager.getTraps();
		// A group the stage manager returns as null is skipped, so a stage may lack any group.
		if (trapAll) {
			for (int i = 0; i < trapAll.transform.childCount; i++)
			{
				// Inactive trap markers are skipped; the chest and key-item loops below have no
				// such check and spawn every child.
				if(!trapAll.transform.GetChild(i).gameObject.activeSelf) continue;
				
				Vector3 pos = trapAll.transform.GetChild(i).GetComponent<projectDataObj>().transform.position;
				Quaternion rot = trapAll.transform.GetChild(i).GetComponent<projectDataObj>().transform.rotation;
				GameObject model = trapAll.transform.GetChild(i).GetComponent<projectDataObj>().model;
				// The spawn manager combines the marker's model with the shared trap body, and the
				// result is then moved onto the marker.
				GameObject obj = iSpawnManager.exeSpawnModelCharaObj(model,trapObj);
				place(obj, pos, rot, trapsParrent);
			}
		}

		//敵
		GameObject enemyAll = iStageManager.getEnemys();
		if (enemyAll) {
			for (int i = 0; i < enemyAll.transform.childCount; i++)
			{
				if(!enemyAll.transform.GetChild(i).gameObject.activeSelf) continue;

				Vector3 pos = enemyAll.transform.GetChild(i).GetComponent<projectDataObj>().transform.position;
				Quaternion rot = enemyAll.transform.GetChild(i).GetComponent<projectDataObj>().transform.rotation;
				GameObject model = enemyAll.transform.GetChild(i).GetComponent<projectDataObj>().model;
				GameObject obj = iSpawnManager.exeSpawnModelCharaObj(model,charaObj);
				place(obj, pos, rot, enemysParrent);
			}
		}

		//宝箱
		GameObject treasureAll = iStageManager.getTreasureChests();
		if (treasureAll) {
			for (int i = 0; i < treasureAll.transform.childCount; i++)
			{
				// Chests are created from the marker object itself, so the marker holds what gets
				// spawned.
				GameObject obj = iSpawnManager.exeSpawnexeCharaObj(treasureAll.transform.GetChild(i).gameObject);
				place(obj, treasureAll.transform.GetChild(i).position, treasureAll.transform.GetChild(i).rotation, tresureChestsParrent);
			}
		}

		//キーアイテム
		GameObject itemAll = iStageManager.getkeyItems();
		if (itemAll) {
			for (int i = 0; i < itemAll.transform.childCount; i++)
			{
				GameObject itemCharaObj =  iSpawnManager.exeSpawnexeCharaObj(itemAll.transform.GetChild(i).gameObject);
				place(itemCharaObj, itemAll.transform.GetChild(i).position, itemAll.transform.GetChild(i).rotation, keyItemParrent);
			}
		}
    }



	/// <summary>
	/// Each spawned object stands where its marker stands, under its group's parent.
	/// </summary>
	void place(GameObject obj, Vector3 pos, Quaternion rot, Transform parrent)
	{
		obj.transform.SetParent(parrent);
		obj.transform.position = pos;
		obj.transform.rotation = rot;
	}

	/// <summary>
	/// The position is built up additively from this spawner's place in this order: the circle
	/// slot, then a random offset, then the player position.
	/// </summary>
	override public void revival(baseObject baseObject)
	{
		Vector3 pos=transform.position;
        // A missing component adds nothing; if circlePos returned (2,0,0) and the player stood at
        // (10,0,5), a spawner at (1,0,0) would give (13,0,5).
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
        baseObject.transform.position = pos;
	}
}
