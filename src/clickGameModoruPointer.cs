/*
 * Tracks whether the pointer is over the back button: enter sets playing, and exit or pointerDown
 * clear it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

//戻るボタンが　押されている間　フラグ調整のためのスクリプト クリックGameの時だけ設定
public class clickGameModoruPointer : MonoBehaviour
{
    public bool playing;
    public void enter()
    {
        playing = true;
    }

    public void exit()
    {
        playing = false;
    }

    public void pointerDown()
    {

        Debug.Log("aa");
        playing = false;
    }
}
