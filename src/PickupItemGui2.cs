using UnityEngine;
using UnityEngine.UI;

public class PickupItemGui2 : PickupItemGuiBase
{
    public Text text;
    public int suu;

    // Start is called before the first frame update
    void Start()
    {
        text.text = suu+"";
    }

    /// <summary>
    /// Shows the bare count with no maximum and no end condition.
    /// </summary>
    override public void setPickupItem(int suu)
    {
        this.suu = suu;
        text.text = suu + "";
    }
}
