/*
 * Stores a team name in team1, compared as a string; setTeam overwrites it.
 */
using UnityEngine;

public class team : MonoBehaviour
{
    #region インスタンス変数
    public string team1;
    #endregion インスタンス変数

    #region メソッド

    public void setTeam(string team)
    {
        team1 = team;
    }


    #endregion メソッド
}
