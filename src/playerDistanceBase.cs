/*
 * Base for what runs when a character goes out of, or back into, range of the player; both hooks
 * are empty here.
 */
using UnityEngine;

public class playerDistanceBase :MonoBehaviour
{
    public virtual void off(GameObject chara, playerDistanceManager playerDistanceManager)
    {

    }

    public virtual void on(GameObject chara)
    {

    }
}
