/*
 * In Awake, appends each skill from the inspector list to the skillManager on the same GameObject,
 * keeping their order and any duplicates.
 */
using System.Collections.Generic;
using UnityEngine;

public class iniSkillManager : MonoBehaviour
{
    public List<skill> skillList;
    public void Awake()
    {
        for (int i = 0; i < skillList.Count; i++)
        {
            GetComponent<skillManager>().skillList.Add(skillList[i]);
        }
    }
}
