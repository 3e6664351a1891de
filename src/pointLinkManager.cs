/*
 * MonoBehaviour that pointSpawn keeps a reference to; nodeLinkMake takes a node and has an empty
 * body.
 */
using UnityEngine;

public class pointLinkManager : MonoBehaviour
{
    #region メソッド
    public void nodeLinkMake(node node)
    {
    }

    #endregion メソッド
}
