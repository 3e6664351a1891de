/*
 * Tracks one key's press phase, the same way as displayInputArrow, and adds a reset to none.
 */
using UnityEngine;

public class InputKeyState : MonoBehaviour
{
    public keyStateType keyState;

    public InputKeyState(inputKeyActionType inputKeyActionType, keyStateType keyStateType)
    {
        this.keyState = keyStateType;
    }

    /// <summary>
    /// Puts the key back to none, as if it was never pressed.
    /// </summary>
    public void ini()
    {
        keyState = keyStateType.none;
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

    public void addState()
    {
        // From none or up, a press gives down; from down or downing it gives downing. So a held
        // key reads down for one call, then downing.
        if (keyState == keyStateType.none || keyState == keyStateType.up)
        {
            keyState = keyStateType.down;
        }
        else
        {
            keyState = keyStateType.downing;
        }
    }

    public void removeState()
    {
        // down and downing both go to up, up goes to none and none stays none, so a release reads
        // up for exactly one call.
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
