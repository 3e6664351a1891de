/*
 * On click, enables the TimeLine object and keeps playing true until its timeLineTest stops, which
 * holds the owning part's chain on this step.
 */
using UnityEngine;
using UnityEngine.Playables;

public class gATimeLine : gimmickActionBase
{
    public GameObject TimeLine;
    public override void onButton()
    {
        TimeLine.SetActive(true);
        playing = true;
        Debug.Log(playing);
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
