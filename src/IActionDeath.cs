/*
 * Exposes a character's death action as one of its iActionBase actions.
 */
using UnityEngine;

public class IActionDeath : iActionBase
{
    public actionDeath actionDeath;
}
