/*
 * Tracks one key's press phase. Adding a press moves none or up to down, and down or downing to
 * downing. Removing moves down or downing to up, and up to none. getOnOff is true in down or
 * downing. The action type argument is taken but not stored.
 */
using UnityEngine;

public class displayInputArrow : MonoBehaviour
{
    public keyStateType keyState;

    public displayInputArrow(inputKeyActionType inputKeyActionType,keyStateType keyStateType)
    {
        this.keyState = keyStateType;
    }

    public void setField(inputKeyActionType inputKeyActionType, keyStateType keyStateType)
    {
        this.keyState = keyStateType;
    }

    public bool getOnOff()
    {
        if (keyState == keyStateType.down || keyState == keyStateType.downing)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Two adds in a row from none give down, then downing.
    /// </summary>
    public void addState()
    {
        if (keyState == keyStateType.none || keyState == keyStateType.up)
        {
            keyState = keyStateType.down;
        }
        else
        {
            keyState = keyStateType.downing;
        }
    }

    /// <summary>
    /// none stays none; a release after a hold gives up, and a second one gives none.
    /// </summary>
    public void removeState()
    {
        if (keyState == keyStateType.down)
        {
            keyState = keyStateType.up;
        }
        else if (keyState == keyStateType.downing)
        {
            keyState = keyStateType.up;
        }
        else if (keyState == keyStateType.up)
        {
            keyState = keyStateType.none;
        }
    }
}
