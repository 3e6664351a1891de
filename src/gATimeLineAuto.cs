/*
 * Auto variant: autoAction enables TimeLine and keeps playing true until timeLineTest stops.
 */
using UnityEngine;
using UnityEngine.Playables;

public class gATimeLineAuto : gimmickActionBase
{
    public GameObject TimeLine;
    public override void autoAction()
    {
        TimeLine.SetActive(true);
        playing = true;
    }

    private void Update()
    {
        if (!playing)
        {
            return;
        }
        if (!TimeLine.GetComponent<timeLineTest>().playing)
        {
            playing = false;
        }
    }

}
