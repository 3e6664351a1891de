/*
 * Looks up a skill by its index in skillManager's list; an index out of range throws.
 */
using UnityEngine;


public class iSkillManager : MonoBehaviour
{
    public skillManager skillManager;
    public skill getSkill(int bangou)
    {
        return skillManager.skillList[bangou];
    }
}
