/*
 * Tracks which spawn points border the other team and starts the red and blue spawners. For each
 * point, its node links are compared by team string. A point with at least one link to another
 * team loses its invincibility and is registered as a spawn position for its own team. A point
 * whose links all match, or which has no links, is made invincible. changeTeam sets a point's new
 * team, asks its node to change links to neighbours of another team, and then rebuilds both lists
 * from scratch.
 */
using System.Collections.Generic;
using UnityEngine;

public class enemyPointManager : MonoBehaviour
{
    /// <summary>
    /// Every entry needs node, team and muteki components, because notTeamLinkSearch reads all
    /// three.
    /// </summary>
    public List<GameObject> pointSpawnList;

    public GameObject linkObj;

    public enemySpawn red_spawn;
    public enemySpawn blue_spawn;

    /// <summary>
	/// 開始
	/// </summary>
	public void Start()
    {
        //リンクの検索
        notTeamLinkSearch();

        //スポーン開始
        if (red_spawn.gameObject.activeSelf)
        {
            // The link search runs first, so each active spawner's border list is filled before
            // its initial spawns.
            red_spawn.spawnStart();
        }
        //スポーン開始
        if (blue_spawn.gameObject.activeSelf)
        {
            blue_spawn.spawnStart();
        }
    }

    /// <summary>
	/// チームが異なるリンクノードを探す
	/// </summary>
	public void notTeamLinkSearch()
    {
        //チーム別スポーン位置リストの作成を開始
        red_spawn.currentSawnPosListIni();
        // Both lists are reset before the scan, so points that no longer border the other team
        // drop out.
        blue_spawn.currentSawnPosListIni();

        //ノードのチーム情報取得
        for (int scounter = 0; scounter < pointSpawnList.Count; scounter++)
        {
            //無敵にするかどうか
            bool muteki = true;

            // The body runs once per link, so a point with several differing links is unmuted and
            // registered again each time; setNotTeamLinkCurrentSpawnPos skips the repeats.
            for (int lcounter = 0; lcounter < pointSpawnList[scounter].GetComponent<node>().nodeList.Count; lcounter++)
            {
                string teamStr = pointSpawnList[scounter].GetComponent<team>().team1;
                string notTeamStr = pointSpawnList[scounter].GetComponent<node>().nodeList[lcounter].GetComponent<team>().team1;
                if (teamStr != notTeamStr)
                {
                    //無敵にするかどうか
                    muteki = false;
                    //開始地点の無敵を解除
                    pointSpawnList[scounter].GetComponent<muteki>().setMuteki(false);

                    //子のオブジェクトがある場合、無敵を解除
                    if (pointSpawnList[scounter].transform.childCount > 0)
                    {
                        // The first grandchild, under the first child, must hold a muteki, and it
                        // is kept in step with the point's own state.
                        pointSpawnList[scounter].transform.GetChild(0).GetChild(0).GetComponent<muteki>().setMuteki(false);
                    }

                    //スポーン位置をListに登録
                    if (teamStr == "red")
                    {
                        // Only the team strings red and blue are registered. A point of any other
                        // team is unmuted but added to neither list.
                        red_spawn.setNotTeamLinkCurrentSpawnPos(pointSpawnList[scounter].transform);
                    }
                    else if (teamStr == "blue")
                    {
                        blue_spawn.setNotTeamLinkCurrentSpawnPos(pointSpawnList[scounter].transform);
                    }
                }
            }
            //無敵にするかどうかのチェック
            if (muteki)
            {
                //開始地点の無敵を設定
                pointSpawnList[scounter].GetComponent<muteki>().setMuteki(true);
                //子のオブジェクトがある場合、無敵を設定
                if (pointSpawnList[scounter].transform.childCount > 0)
                {
                    pointSpawnList[scounter].transform.GetChild(0).GetChild(0).GetComponent<muteki>().setMuteki(true);
                }
            }
        }
    }

    /// <summary>
	/// チーム変更
	/// </summary>
	public void changeTeam(pointSpawn pointSpawn, string team)
    {
        // 操作されたノードと一致するものをリストから探す
        for (int scounter = 0; scounter < pointSpawnList.Count; scounter++)
        {
            // The match is by GameObject, so a pointSpawn that is not in the list changes nothing
            // before the rescan.
            if (pointSpawnList[scounter] == pointSpawn.gameObject)
            {
                // チーム変更
                pointSpawnList[scounter].GetComponent<team>().setTeam(team);

                // リストの中から、繋がっているノードを探す
                List<node> nodeList = pointSpawn.GetComponent<node>().nodeList;
                for (int lcounter = 0; lcounter < nodeList.Count; lcounter++)
                {
                    // Neighbours that have a boss component or already belong to the new team are
                    // skipped; only the rest go to bossNodeNotLinkChange.
                    if (nodeList[lcounter].GetComponent<boss>())
                    {
                        //ボス用スポーンを設置している場合、リンクは解除しない
                        continue;
                    }
                    if (nodeList[lcounter].GetComponent<team>().team1 == team)
                    {
                        //ノードと対象のチームが同じならリンク解除をしない
                        continue;
                    }
                    // Because the matched entry is pointSpawn's own object, this node is the same
                    // one passed as the first argument.
                    pointSpawnList[scounter].GetComponent<node>().bossNodeNotLinkChange(pointSpawn.GetComponent<node>(), nodeList[lcounter], team);
                }
            }
        }

        //リンクの再検索
        notTeamLinkSearch();
    }
}
