/*
 * Base for a named key entry with an on flag; its three virtual hooks do nothing here.
 */
using UnityEngine;

public class InputKeyList : MonoBehaviour
{
    public string name1;
    public bool onOff;

    public virtual void iniInputKey()
    {

    }

    public virtual void setActionType(inputKeyActionType inputKeyActionType, bool onOff1)
    {

    }

    public virtual void setInputKey()
    {

    }
}
