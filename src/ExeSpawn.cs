/*
 * Builds a ready character from a character prefab and a model prefab, both created at the origin.
 * The model is parented under the character's model manager and given its stored local pose. Its
 * optional hit, animation and attack parts are pointed back at the character's IChara. The model's
 * starting items are copied into the character's item manager, the model is recorded on the model
 * manager, and the weapon changer gets the scene's bulletList. The NavMeshAgent is switched off
 * before the character is activated and returned, still at the origin, for the caller to place.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;

/// <summary>
/// プレイヤー、敵の種類で生成するデータを変える
/// </summary>
public class ExeSpawn : MonoBehaviour
{
	public GameObject exeSpawnModelCharaObj(GameObject model, GameObject charaObj)
    {
        // キャラクターオブジェクト
        GameObject chara = Instantiate(
            charaObj,
            Vector3.zero,
            Quaternion.identity);
        // chara1 is the first IChara found on the character or its children, and the links below
        // all point at this same component.
        IChara chara1 = chara.GetComponentInChildren<IChara>();

        //生成する敵情報
        GameObject model1 = Instantiate(
                model,
                Vector3.zero,
                Quaternion.identity);

        //モデルをモデルマネージャーの子にする
        model1.GetComponent<modelInfo>().transform.SetParent(chara1.iModelManager.transform);
        //回転と位置を設定する
        model1.GetComponent<modelInfo>().transform.localRotation = Quaternion.identity;
        // pos is the model's offset inside its parent. Setting localPosition after SetParent
        // measures it from the model manager, not from the world.
        model1.GetComponent<modelInfo>().transform.localPosition = model1.GetComponent<modelInfo>().pos;


        /***********モデルの情報を読み込む***********/
        //攻撃情報を保持 enemyでのみ有効にする
        if (model1.GetComponent<animatorEnemy>())
        {
            model1.GetComponent<animatorEnemy>().setPlaying(true);
        }
        //攻撃判定用
        if (model1.GetComponent<modelInfo>().atariHantei)
        {
            // A model without a hit detector skips this link.
            model1.GetComponent<modelInfo>().atariHantei.iChara = chara.GetComponentInChildren<IChara>();
        }
        
        //アニメーションコールバック
        if (model1.GetComponent<animatorEnemy>())
        {
            model1.GetComponent<animatorEnemy>().iChara = chara1;
        }

        //攻撃当たり判定
        aiModelInfo aiModelInfo = model1.GetComponent<modelInfo>() as aiModelInfo;
        // The as-cast gives null when the model's modelInfo is not an aiModelInfo, so only AI
        // models that have an attack collision get linked.
        if(aiModelInfo && aiModelInfo.attackCollision)
        {
            aiModelInfo.attackCollision.iChara = chara1;
        }

        //アイテム情報
        model1.GetComponent<modelInfo>().iniItemManager.iniSet(chara.GetComponentInChildren<IChara>().iItemManager);
        //プレイヤー自信が保持しているトランスフォームに保存
        chara.GetComponentInChildren<IChara>().iModelManager.modelManager.modelObj = model1.GetComponent<modelInfo>();

        //弾のリストを設定
        IWeaponManager weaponManager = chara1.iWeaponManager;
        // GameObject.Find looks the scene object up by name on each spawn, so an active object
        // named bulletList must exist or the GetComponent call runs on null.
        weaponManager.gameObject.GetComponent<weaponChange>().bulletList = GameObject.Find("bulletList").GetComponent<bulletList>();

        //NavMeshAgentを使用するとposが変更されてしまうので、使用しない時に使用すると、posが変更されない
        chara.GetComponentInChildren<NavMeshAgent>().enabled = false;
        chara.SetActive(true);

        return chara;
    }
}
