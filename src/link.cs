/*
 * Connection object that node.nodeLink creates between two nodes, showing each end's team on one
 * line half.
 */
using UnityEngine;

public class link : MonoBehaviour
{
    #region インスタンス変数
    public node node1;
    public node node2;
    private float time;
    public float line2MaxYScale;
    #endregion インスタンス変数
    #region メソッド

    /// <summary>
    /// line1 takes team1's material and line2 takes team2's; each needs a lineObj child with
    /// materialChange.
    /// </summary>
    public void linkMatChangeColor(string team1, string team2)
    {
        transform.Find("line1").Find("lineObj").GetComponent<materialChange>().materialChangeSet(team1);
        transform.Find("line2").Find("lineObj").GetComponent<materialChange>().materialChangeSet(team2);

    }


    #endregion メソッド
}
