/*
 * Defers cursor changes: cursorVisibleOnOff only records the request, and the next Update applies
 * it once, either unlocking and showing the cursor or locking and hiding it.
 */
using UnityEngine;

public class titleMouseCursor : MonoBehaviour {

    public bool cursorVisble;

    public bool changeCursor;

    public void cursorVisibleOnOff(bool OnOff)
    {
        cursorVisble = OnOff;
        changeCursor = true;
    }


    void Update()
    {
        if (changeCursor)
        {
            changeCursor = false;
            if (cursorVisble)
            {
                Cursor.lockState = CursorLockMode.None;//解除
            }
            else
            {
                Cursor.lockState = CursorLockMode.Locked;
            }
            Cursor.visible = cursorVisble;
        }
    }
}
