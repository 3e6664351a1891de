/*
 * When onBotan is called, stops the title music, plays audioClip once, hides title and shows
 * loadObj.
 */
using UnityEngine;

public class titleButton : MonoBehaviour {

    public GameObject title;
    public GameObject loadObj;

    public titleSoundManager soundManager;
    public AudioClip audioClip;


    public void onBotan()
    {
        soundManager.bgmStop();
        soundManager.playOneShot2d(audioClip);

        title.SetActive(false);
        loadObj.gameObject.SetActive(true);
    }
   
}
