/*
 * Passes each call on to the InputKeysBase held in inputKeys, so callers reach whichever key set
 * is plugged in through one component. The two mouse readers are virtual, so a subclass can answer
 * without the held component. The two mouse setters first cast the held component to InputKeys2.
 */
using UnityEngine;

public class IInputKeys : MonoBehaviour
{
    public InputKeysBase inputKeys;

    public void setKey()
    {
        inputKeys.setKey();
    }

    public void iniInputKey()
    {
        inputKeys.iniInputKey();
    }

    public virtual float getMouse_x()
    {
        return inputKeys.getMouse_x();
    }

    public virtual float getMouse_y()
    {
        return inputKeys.getMouse_y();
    }

    public void cloneInputKeyList(IInputKeys iInputKeys)
    {
        inputKeys.cloneInputKeyList(iInputKeys);
    }

    public bool getKeyOnOff()
    {
        return inputKeys.getKeyOnOff();
    }

    public InputKeyList getInputKeyList(string inputKeyListName)
    {
        return inputKeys.getInputKeyList(inputKeyListName);
    }

    public void setMouse_x(float mouseX)
    {
        // Works only when inputKeys is an InputKeys2; for any other kind the as-cast gives null
        // and the call throws.
        InputKeys2 inputKeys2 = inputKeys as InputKeys2;
        inputKeys2.setMouse_x(mouseX);
    }

    public void setMouse_y(float mouseY)
    {
        InputKeys2 inputKeys2 = inputKeys as InputKeys2;
        inputKeys2.setMouse_y(mouseY);
    }

    public void setActionType(string inputKeyName,inputKeyActionType inputKeyType,bool onOff)
    {
        inputKeys.setActionType(inputKeyName,inputKeyType, onOff);
    }
}
