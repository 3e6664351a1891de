/*
 * While playing, keeps clickGameManager.playingChange true. When the director's time reaches its
 * duration, it clears that flag and then either disables itself and the director (oneShot) or
 * deactivates its own object.
 */
using UnityEngine.Playables;
using UnityEngine;

public class timeLineTest : MonoBehaviour {

    public bool playing;

    public bool oneShot;

    public PlayableDirector playableDirector;

    clickGameManager clickGameManager;

    public void Start()
    {
    }


    private void OnEnable()
    {
        playing = true;
        if(clickGameManager == null)
        {
            // The reference is found once by name and cached, so later re-enables reuse it.
            clickGameManager = GameObject.Find("clickGameManager").GetComponent<clickGameManager>();
        }
        
        clickGameManager.playingChange = true;
    }

    public void Update()
    {

        if (!playing) return;

        // The time test reads the assigned playableDirector, while the oneShot branch disables the
        // PlayableDirector on this object; these are the same only when the director sits on this
        // object.
        if (playableDirector.time >= playableDirector.duration)
        {
            playing = false;
            clickGameManager.playingChange = false;
            if (oneShot)
            {
                enabled = false;
                GetComponent<PlayableDirector>().enabled = false;
            }
            else
            {
                // Deactivating rather than disabling lets the next OnEnable set playing and
                // playingChange again.
                gameObject.SetActive(false);
            }
        }
    }
}
