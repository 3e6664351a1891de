using UnityEngine;

/// <summary>
/// Scales the bar on x by the hp ratio.
/// </summary>
public class barManager : MonoBehaviour
{
    public void visible(float hp,int hpMax)
    {
        Vector3 temp7 = bar.transform.localScale;
        // hpMax of 0 gives Infinity or NaN; negative hp flips the bar.
        bar.transform.localScale = new Vector3(hp / hpMax, temp7.y, temp7.z);
        // Each call makes the bar visible again and restarts its hide timer.
        timeActiveOnOff.inputTimeSet();
    }

    public void invisble()
    {
        timeActiveOnOff.stop();
    }

    public void hpBarUpdate(float hp,int hpMax)
    {
        Vector3 temp7 = bar.transform.localScale;
        bar.transform.localScale = new Vector3(hp / hpMax, temp7.y, temp7.z);
    }

    public timeActiveOnOff timeActiveOnOff;
    public GameObject bar;
}
