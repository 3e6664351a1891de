using UnityEngine;

/// <summary>
/// What the player is allowed to do; sits on the mainManager object.
/// </summary>
public class gameConstraint : MonoBehaviour
{
    public bool menuOk = true;

    public void setMenuOk(bool menuOk)
    {
        this.menuOk = menuOk;
    }
}
