/*
 * Instantiates the model held by the given object's projectDataObj at the origin with this
 * spawner's rotation, and returns it.
 */
using UnityEngine;

/// <summary>
/// charaプロジェクト
/// </summary>
public class ExeSpawn2 : MonoBehaviour
{
	public GameObject exeSpawnexeCharaObj(GameObject charaObj)
    {
        //生成する敵情報
        return Instantiate(
            charaObj.GetComponent<projectDataObj>().model,
            Vector3.zero,
            transform.rotation);
    }
}
