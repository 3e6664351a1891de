/*
 * Writes one team name into every team listed in teamList; pointSpawn uses it to give each spawned
 * object this node's team.
 */
using System.Collections.Generic;
using UnityEngine;

public class teamManager : MonoBehaviour
{
    #region インスタンス変数
    public List<team> teamList;
    #endregion インスタンス変数

    #region メソッド

    public void setAllTeam(string team)
    {
        for (int i = 0; i < teamList.Count; i++)
        {
            teamList[i].team1 = team;
        }
    }

    #endregion メソッド
}
