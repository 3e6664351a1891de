/*
 * Holds a list of InputKeyList components and answers queries over it, matching entries by their
 * name1 field. The base reports no mouse movement and ignores action types and key polling.
 * InputKeyList1 reads mouse motion itself or takes it from a vector. InputKeys2 takes mouse values
 * from outside and passes action types and polling on to each entry.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class InputKeyList1:InputKeysBase
{
    public float mouse_x;
    public float mouse_y;

    public virtual void setMousePos()
    {
        // These Unity axes give the movement since the last frame, not a screen position.
        mouse_x = Input.GetAxis("Mouse X");
        mouse_y = Input.GetAxis("Mouse Y");
    }

    public void setMousePosSumaho(Vector3 vector3)
    {
        // Only x and y of the given vector are kept; z is dropped.
        mouse_x = vector3.x;

        mouse_y = vector3.y;
    }

    public override float getMouse_x()
    {
        return mouse_x;
    }

    public override float getMouse_y()
    {
        return mouse_y;
    }
}

public class InputKeys2 : InputKeysBase
{
    public float mouse_x;
    public float mouse_y;

    public void setMouse_x(float mouse_x)
    {
        this.mouse_x = mouse_x;
    }

    public override float getMouse_x()
    {
        return mouse_x;
    }

    public void setMouse_y(float mouse_y)
    {
         this.mouse_y = mouse_y; 
    }

    public override float getMouse_y()
    {
        return mouse_y;
    }

    public override void setActionType(string inputKeyListName, inputKeyActionType inputKeyActionType, bool onOff)
    {
        // Every entry whose name matches is updated, not only the first, so entries that share a
        // name all change.
        for (int i = 0; i < inputKeyList.Count; i++)
        {
            if (inputKeyList[i].name1 == inputKeyListName)
            {
                inputKeyList[i].setActionType(inputKeyActionType,onOff);
            }
        }
    }

    public override void setKey()
    {
        for (int i = 0; i < inputKeyList.Count; i++)
        {
            inputKeyList[i].setInputKey();
        }
    }
}

[System.Serializable]
public class InputKeysBase : MonoBehaviour
{
    public List<InputKeyList> inputKeyList;

    public virtual float getMouse_x()
    {
        return 0;

    }


    public virtual float getMouse_y()
    {
        return 0;

    }

    public bool getKeyOnOff()
    {
        // True when any entry is on; an empty list gives false.
        bool onOff1 = false;
        for (int i = 0; i < inputKeyList.Count; i++)
        {
            if (inputKeyList[i].onOff)
            {
                onOff1 = true;
            }
        }

        return onOff1;
    }

    public void cloneInputKeyList(IInputKeys IInputKeys)
    {
        // The source must hold an InputKeys2. The new List copies the references, so both sides
        // share the same InputKeyList components but can add or remove entries separately.
        InputKeys2 inputKeys2 = IInputKeys.inputKeys as InputKeys2;
        this.inputKeyList = new List<InputKeyList>(inputKeys2.inputKeyList);
    }

    public void iniInputKey()
    {
        for (int i = 0; i < inputKeyList.Count; i++)
        {
            inputKeyList[i].iniInputKey();
        }
    }


    public InputKeyList getInputKeyList(string inputKeyListName)
    {
        // Returns the first entry whose name matches, or null when none does.
        for (int i = 0; i < inputKeyList.Count; i++)
        {
            if (inputKeyList[i].name1 == inputKeyListName)
            {
                return inputKeyList[i];
            }
        }

        return null;
    }

    public virtual void setActionType(string inputKeyListName,inputKeyActionType inputKeyActionType, bool onOff)
    {
        
    }


    public virtual void setKey()
    {

    }
}
