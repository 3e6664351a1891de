using UnityEngine;

/// <summary>
/// Defers an event group change until the whole chain finishes.
/// </summary>
public class gAChangeEventGroupEnd : gimmickActionBase
{
    public eventStageManager eventGroupManager;

    public int bangou;


    public override void autoAction()
    {
        // Adds itself on every auto run; the part clears its end list once the chain has run it.
        GetComponent<gimmickButtonParts>().addEndActionList(this);
    }

    public override void endAction()
    {
        eventGroupManager.GetComponent<eventStageManager>().changeEvneGroup(bangou);

    }
}
