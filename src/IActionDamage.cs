/*
 * Links a character's action manager to the damage action that applies hits to it.
 */
using UnityEngine;

public class IActionDamage : MonoBehaviour
{
    public IActionManager iActionManager;
    public actionDamage actionDamage;
}
