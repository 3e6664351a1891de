/*
 * Scales a bar's x to the hp fraction and shows or hides it through a timed toggle.
 */
using UnityEngine;

public class barManager : MonoBehaviour
{
    public void visible(float hp,int hpMax)
    {
        Vector3 scale = bar.transform.localScale;
        // With hp 30 and hpMax 100 the x scale becomes 0.3; showing also restarts the display
        // timer.
        bar.transform.localScale = new Vector3(hp / hpMax, scale.y, scale.z);
        timeActiveOnOff.inputTimeSet();
    }

    public void invisble()
    {
        timeActiveOnOff.stop();
    }

    public void hpBarUpdate(float hp,int hpMax)
    {
        Vector3 scale = bar.transform.localScale;
        bar.transform.localScale = new Vector3(hp / hpMax, scale.y, scale.z);
    }

    public timeActiveOnOff timeActiveOnOff;
    public GameObject bar;
}
