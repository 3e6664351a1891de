/*
 * Switches stage event objects on and off and reports whether they are on, handling two kinds of
 * object. An object with an eventSwitch belongs to an eventGroup on its parent, which is told to
 * switch to it or off. Any other object carries an eventTreeCheck and sits two levels below a
 * cgStagePattern whose parent holds a cgStage; activating it selects that pattern through
 * listBangou.
 */
using UnityEngine;

public class changeStageManager : MonoBehaviour
{
    public void activeOn(GameObject obj)
    {
        if (obj.GetComponent<eventSwitch>())
        {
            obj.transform.parent.gameObject.SetActive(true);
            obj.transform.parent.GetComponent<eventGroup>().changeEventSwetich(obj.GetComponent<eventSwitch>());
            obj.GetComponent<eventTreeInfo>().activeOn();
        }
        else
        {
            obj.GetComponent<eventTreeCheck>().activeObj.SetActive(true);

			//上パターン
            cgStage cgStage = obj.transform.parent.parent.parent.GetComponent<cgStage>();
            // If the pattern appears more than once in the list, each match calls activeOn and
            // listBangou ends at the last match.
            for (int i = 0; i < cgStage.cgStagePatternList.Count; i++)
            {
                if (cgStage.cgStagePatternList[i] == obj.transform.parent.parent.GetComponent<cgStagePattern>())
                {
                    cgStage.listBangou = i;
                    obj.transform.parent.parent.GetComponent<eventTreeInfo>().activeOn();
                }
            }
        }
    }

    public void activeOff(GameObject obj)
    {
        if (obj.GetComponent<eventSwitch>())
        {
            obj.transform.parent.GetComponent<eventGroup>().offEventSwetich();
        }
        else
        {
            // Unlike activeOn, which shows the eventTreeCheck's activeObj, this hides the object
            // itself.
            obj.SetActive(false);
        }
    }
	public bool getActiveSelfObj(GameObject obj)
    {
        if (obj.GetComponent<eventSwitch>())
        {
            if (obj.activeSelf && obj.transform.parent.gameObject.activeSelf)
            {
                return true;
            }
            return false;
        }
        else
        {
            if (obj.GetComponent<eventTreeCheck>().activeObj && obj.GetComponent<eventTreeCheck>().activeObj.activeSelf)
            {
                cgStage cgStage = obj.transform.parent.parent.parent.GetComponent<cgStage>();
                if (cgStage.cgStagePatternList[cgStage.listBangou] == obj.transform.parent.parent.GetComponent<cgStagePattern>())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
