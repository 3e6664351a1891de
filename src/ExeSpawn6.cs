/*
 * Spawns a character and its model at a position built from the given spawn point and the position
 * components on the spawner base. It then links the model into the character, sets team, bullets
 * and distance tracking, and activates it. The position steps run in a fixed order. playerPos and
 * spawnPlayerForwardPos replace the running value, while circlePos, circlePos2 and randomPos add
 * to it, so a later replacement drops earlier offsets. The model is created at the same position,
 * then reparented under the model manager with its stored local pose.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;

public class ExeSpawn6 : MonoBehaviour
{
	public void exeSpawn(Vector3 spawnPos, Quaternion spawnRotation, GameObject  charaObj, GameObject model, spawnBase spawnBase, Transform parrent)
    {
        // ポジション取得
        Vector3 pos = Vector3.zero;

        //マップからの取得の場合はそれを使用
        pos += spawnPos;

        //プレイヤー位置から得る場合
        if (spawnBase.GetComponent<playerPos>())
        {
            // This replaces, rather than offsets, the given spawnPos, so spawnPos has no effect
            // when the spawner base has a playerPos.
            pos = spawnBase.GetComponent<playerPos>().player.transform.position;
        }
        //円状にスポーンする
        if (spawnBase.GetComponent<circlePos>())
        {
            // The spawner base's current count and maximum pick this character's slot on the
            // circle. For example, with spawnSuuMax 4 and spawnSuu 1 the forward offset is turned
            // 360 / 4 * 1 = 90 degrees.
            pos += spawnBase.GetComponent<circlePos>().circlePosExe(spawnBase.spawnSuu, spawnBase.spawnSuuMax);
        }
        //円状にスポーンする
        if (spawnBase.GetComponent<circlePos2>())
        {
            pos += spawnBase.GetComponent<circlePos2>().circlePosExe();
        }
        //プレイヤーの前方から近いパネルを取得する　player, spawnBase
        if (spawnBase.GetComponent<spawnPlayerForwardPos>())
        {
            // This overwrites everything above, including circle offsets; only randomPos after it
            // still adds to the result.
            pos = spawnBase.GetComponent<spawnPlayerForwardPos>().posExe();
        }
        //ランダムにスポーンする
        if (spawnBase.GetComponent<randomPos>())
        {
            pos += spawnBase.GetComponent<randomPos>().posExe();
        }

        //キャラオブジェクトのインスタンス
        GameObject chara = Instantiate(
            charaObj,
            pos,
            spawnRotation);
        IChara chara1 = chara.GetComponentInChildren<IChara>();

        //生成する敵情報
        GameObject model1 = Instantiate(
                model,
                pos,
                transform.rotation);

        //モデル情報の読み込み
        model1.GetComponent<modelInfo>().transform.SetParent(chara.GetComponentInChildren<IChara>().iModelManager.transform);
        model1.GetComponent<modelInfo>().transform.localRotation = Quaternion.identity;
        // The local pose is set after SetParent, so pos is measured from the model manager rather
        // than the world.
        model1.GetComponent<modelInfo>().transform.localPosition = model1.GetComponent<modelInfo>().pos;
        if (model1.GetComponent<modelInfo>().atariHantei)
        {
            model1.GetComponent<modelInfo>().atariHantei.iChara = chara.GetComponentInChildren<IChara>();
        }
        //アニメーション情報
        if (model1.GetComponent<animatorEnemy>())
        {
            // Animation callbacks reach the character through this link before playback is
            // switched on.
            model1.GetComponent<animatorEnemy>().iChara = chara1;
            model1.GetComponent<animatorEnemy>().setPlaying(true);
        }
        chara.GetComponentInChildren<IChara>().iModelManager.setIniInfo(model1.GetComponent<modelInfo>());
        //アイテム情報
        model1.GetComponent<modelInfo>().iniItemManager.iniSet(chara.GetComponentInChildren<IChara>().iItemManager);

        //チームの設定
        chara.GetComponentInChildren<team>().setTeam(spawnBase.GetComponent<team>().team1);

        //弾のリストを設定
        IWeaponManager weaponManager = chara1.iWeaponManager;
        // An active scene object named bulletList must exist for this lookup.
        weaponManager.gameObject.GetComponent<weaponChange>().bulletList = GameObject.Find("bulletList").GetComponent<bulletList>();

        //playerとの距離を計測する
        if (chara.GetComponentInChildren<playerDistanceManager>())
        {
            chara.GetComponentInChildren<playerDistanceManager>().iniPlayerDistance(spawnBase);
        }

        //spawnと親子関係を変更 NavMeshAgentを有効にしているとここで位置が修正されなくなる
        chara.transform.SetParent(parrent);

        //playerとの距離を計測する
        if (chara.transform.GetComponentInChildren<playerDistanceManager>())
        {
            chara.transform.GetComponentInChildren<playerDistanceManager>().iniPlayerDistance(spawnBase);
        }

        //アクティブ化
        chara.gameObject.SetActive(true);
    }
}
