/*
 * Instantiates a model at the origin and parents it to the given transform. It is rotated by the
 * Euler angles from an optional spawnRotation on this object, or left unrotated, and is then
 * returned.
 */
using UnityEngine;

public class ExeSpawn5 : MonoBehaviour
{
	public GameObject exeSpawn5(GameObject modelObjChara, Transform parrent)
    {
        Quaternion rotation = Quaternion.identity;

        //回転の情報
        if (GetComponent<spawnRotation>())
        {
            rotation = Quaternion.Euler(GetComponent<spawnRotation>().exeRotation());
        }

        //生成する敵情報
        GameObject modelObj = Instantiate(
            modelObjChara,
            Vector3.zero,
            rotation);

        //親子関係
        modelObj.transform.SetParent(parrent);

        return modelObj;
    }
}
