/*
 * Graph of team-owned points: each node lists neighbour nodes and the link objects joining them.
 * nodeLink, which pointSpawn calls after each spawn, makes neighbour lists two-way and creates or
 * recolours one link per neighbour from the parent enemyPointManager's linkObj prefab.
 * bossNodeNotLinkChange lets a node take a team only when its other neighbours agree, then clears
 * its points.
 */
using System.Collections.Generic;
using UnityEngine;

public class node : MonoBehaviour
{
    #region インスタンス変数
    public List<node> nodeList;
    public List<link> linkList;
    public Transform linkParent;
    #endregion インスタンス変数
    #region メソッド

    /// <summary>
    /// Looks at next_node's neighbours except moto_node: the first with a different team returns
    /// false and changes nothing; otherwise the result is true if any same-team neighbour was seen.
    /// A next_node whose only neighbour is moto_node, or which has none, gets false.
    /// </summary>
    public bool bossNodeNotLinkChange(node moto_node, node next_node, string team)
    {

        bool answer = false;
        for (int i = 0; i < next_node.nodeList.Count; i++)
        {
            if (next_node.nodeList[i] == moto_node)
            {
                continue;
            }
            //他チームが見つかったら、引数のチームに染めない。
            if (next_node.nodeList[i].GetComponent<team>().team1 != team)
            {
                return false;
            }
            //自チームなら、次のnodeを見に行く必要が無い。
            if (next_node.nodeList[i].GetComponent<team>().team1 == team)
            {
                answer = true;
            }
            else
            {
                answer = next_node.nodeList[i].bossNodeNotLinkChange(next_node, next_node.nodeList[i], team);
            }
        }
        //一つも他チームと繋がっていなければ染める。
        if (answer)
        {
            next_node.GetComponent<team>().setTeam(team);
            //自分がポイントobjなら、玉を破壊する。
            if (next_node.GetComponent<pointSpawn>())
            {
                // After the team change, later spawns from pointSpawn's Update use the new team
                // once allDestory resets its count.
                next_node.GetComponent<pointSpawn>().allDestory();
            }
        }
        return answer;
    }

    /// <summary>
    /// Repeat calls add no duplicate links, because an existing link is found by either endpoint
    /// and is only recoloured.
    /// </summary>
    public void nodeLink()
    {
        for (int i = 0; i < nodeList.Count; i++)
        {
            //相手のnodeリストに自分のnodeを入れる。
            if (!toNodeCheck(nodeList[i]))
            {
                nodeList[i].GetComponent<node>().nodeList.Add(this);
            }

            //今あるlink内に、引数のnodeが含まれていないか調べる。
            bool nodeCheckLinkHas = false;
            for (int j = 0; j < linkList.Count; j++)
            {
                if (linkList[j].node1 == nodeList[i] || linkList[j].node2 == nodeList[i])
                {
                    linkList[j].linkMatChangeColor(linkList[j].node1.GetComponent<team>().team1, linkList[j].node2.GetComponent<team>().team1);
                    nodeCheckLinkHas = true;
                    break;
                }
            }

            //もしリンク内に引数のnodeを見つけられなかったら、作る。
            if (!nodeCheckLinkHas)
            {
                //自分のnodeと相手nodeの間に大砲を二つ配置し、自分と相手に登録する。

                //自分と相手の間に、linkObjを置く
                GameObject linkObj = Instantiate(transform.parent.GetComponent<enemyPointManager>().linkObj, transform.position, transform.rotation);
                // The link starts at this node's position and rotation; its name joins both node
                // names, such as "A _ B".
                linkObj.transform.SetParent(linkParent);
                linkObj.name = transform.name + " _ " + nodeList[i].transform.name;
                linkList.Add(linkObj.GetComponent<link>());

                //相手のlinkListに、linkを登録。
                int z;
                // Adds the link once per occurrence of this node in the neighbour's list, which
                // the reciprocal step above guarantees.
                for (z = 0; z < nodeList[i].GetComponent<node>().nodeList.Count; z++)
                {
                    if (nodeList[i].GetComponent<node>().nodeList[z] == this)
                    {
                        nodeList[i].GetComponent<node>().linkList.Add(linkObj.GetComponent<link>());
                    }
                }

                //link内に、大砲二つを登録。node1とnode2
                linkObj.GetComponent<link>().node1 = this;
                linkObj.GetComponent<link>().node2 = nodeList[i];

                //両方の大砲同士の距離の半分
                linkObj.transform.LookAt(nodeList[i].transform);
                // Both values are half the gap: for nodes 20 apart along x, centerPos is (10,0,0)
                // and dis is 10, so both lines get z scale 10 along the LookAt direction and line2
                // sits centerPos beyond line1.
                Vector3 centerPos = (nodeList[i].transform.position - transform.position) / 2;
                float dis = Vector3.Distance(nodeList[i].transform.position, transform.position) / 2;

                //link内の大砲のスケールを、自分の大砲と相手の大砲の距離と比例させる
                linkObj.transform.Find("line1").localScale = new Vector3(10, 10, dis);
                linkObj.transform.Find("line2").transform.position = linkObj.transform.Find("line1").transform.position + centerPos;
                linkObj.transform.Find("line2").localScale = new Vector3(10.5f, 10.5f, dis);
                linkObj.GetComponent<link>().line2MaxYScale = linkObj.transform.Find("line2").localScale.y;

                //今自分が染まっているチームに材質を変える
                linkObj.GetComponent<link>().linkMatChangeColor(linkObj.GetComponent<link>().node1.GetComponent<team>().team1, linkObj.GetComponent<link>().node2.GetComponent<team>().team1);
            }
        }
    }

    /// <summary>
    /// Linear search of toNode's nodeList; true on the first match of this node.
    /// </summary>
    public bool toNodeCheck(node toNode)
    {
        for (int j = 0; j < toNode.GetComponent<node>().nodeList.Count; j++)
        {
            if (toNode.GetComponent<node>().nodeList[j] == this)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Editor view of the graph: a blue line to each assigned neighbour, skipping empty entries.
    /// </summary>
    private void OnDrawGizmos()//src線を表示
    {
        Gizmos.color = Color.blue;
        for (int i = 0; i < nodeList.Count; i++)
        {
            if (nodeList[i] == null)
            {
                continue;
            }
            Gizmos.DrawLine(transform.position, nodeList[i].transform.position); //現在のポジションから繋がっているnodeまでの線を描く
        }
    }

    #endregion メソッド
}
