/*
 * Holds a character's skill list and the skill selected as current by index; an index out of range
 * throws.
 */
using System.Collections.Generic;
using UnityEngine;

public class skillManager : MonoBehaviour
{
    public List<skill> skillList;
    public skill currentSkill;
    public void setCurrentSkill(int skillListBangou)
    {
        currentSkill = skillList[skillListBangou];
    }
}
