using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the spawned characters and traps so that a hidden one can be used again.
/// </summary>
public class enemyList : MonoBehaviour
{
    public List<GameObject> enemys = new List<GameObject>();

    public void setEnemy(GameObject enemy)
    {
        enemys.Add(enemy);
    }

    /// <summary>
    /// Returns a kept object of that name that is inactive, or null when none is free.
    /// </summary>
    public GameObject checkEnemy(string objName)
    {
        for (int i = 0; i < enemys.Count; i++)
        {
            if (enemys[i] && enemys[i].name == objName && !enemys[i].activeSelf)
            {
                return enemys[i];
            }
        }
        return null;
    }
}
