/*
 * Spawns the model held by a projectDataObj at that object's position, using this spawner's
 * rotation. The height is snapped to the terrain when this object has a terrainHeight. The new
 * object is parented to the given transform, its distance tracker is bound to the spawner base
 * when present, and its IChara gets the shared main manager.
 */
using UnityEngine;

public class ExeSpawn4 : MonoBehaviour
{
    public IMainManager imainManager;

	public void exeSpawn4(spawnBase spawnBase, projectDataObj gameDataObj, Transform parrent)
    {
        Vector3 pos = Vector3.zero;

        //中間点のポジションから
        pos += gameDataObj.transform.position;

        //地面の高さを合わせる場合
        if (GetComponent<terrainHeight>())
        {
            //スポーンを指定の高さに合わせる
            pos = new Vector3(pos.x, GetComponent<terrainHeight>().getTerrainHeight(pos), pos.z);
        }

        //生成する敵情報
        GameObject charaObj = Instantiate(
            gameDataObj.model,
            pos,
            transform.rotation);

        //親子関係
        charaObj.transform.SetParent(parrent);

        //距離
        if (charaObj.transform.GetComponentInChildren<playerDistanceManager>())
        {
            charaObj.transform.GetComponentInChildren<playerDistanceManager>().iniPlayerDistance(spawnBase);
        }

        // imainManager is whatever was assigned to this component before the call; it is copied
        // onto the character as is.
        charaObj.transform.GetComponentInChildren<IChara>().iMainManager = imainManager;
    }
}
