/*
 * Handles the back button: pointerDown calls onModoru, which does nothing while clickGameManager
 * reports a transition or a running gimmick. Otherwise it plays a sound and asks for an upward
 * exit.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class clickGameModoru : MonoBehaviour
{
    

    public clickGameManager clickGameManager;
    public eventManager eventManager;


    public AudioClip audioClip;


    public void onModoru()
    {
        Debug.Log("onModoru");
        //trueならreturn
        if (clickGameManager.getPlaying())
        {
            return;
        }

        Debug.Log(clickGameManager.getPlaying());
        
        // The sound plays only when the request is accepted.
        eventManager.soundManager.playOneShot2d(audioClip);

        Debug.Log("modoru_ue");
        clickGameManager.up(clickGameType.上に戻るか終わり );

    }

    public void enter()
    {
        Debug.Log("botanOn");
    }

    public void exit()
    {

    }

    public void pointerDown()
    {
        Debug.Log("botanEnd");
        this.onModoru();
    }
}
