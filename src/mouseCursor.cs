/*
 * Applies a requested cursor visibility: a shown cursor is unlocked, and a hidden one is locked
 * and invisible.
 */
using UnityEngine;

public class mouseCursor : MonoBehaviour
{
    public bool testPlay;
    public bool cursorVisble;
    bool changeCursor;

    public mouseCursor(){}

    /// <summary>
    /// Only records the request; Update applies it.
    /// </summary>
    public void cursorVisibleOnOff(bool OnOff)
    {
        cursorVisble = OnOff;
        changeCursor = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (testPlay)
        {
            // In test play, the right mouse button toggles visibility.
            if (Input.GetKeyDown(KeyCode.Mouse1))
            {
                cursorVisble = !cursorVisble;
                changeCursor = true;
            }
        }
        // While the cursor is hidden, the request is renewed every frame, so the lock and the
        // hidden state are applied again continuously.
        if (!cursorVisble)
        {
            cursorVisibleOnOff(false);
        }
        if (changeCursor)
        {
            changeCursor = false;
            if (cursorVisble)
            {
                Cursor.lockState = CursorLockMode.None;
            }
            else
            {
                Cursor.lockState = CursorLockMode.Locked;
            }
            Cursor.visible = cursorVisble;
        }
    }
}
