/*
 * Triggers Animator actions and plays a sound clip alongside each one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class modelAnim : MonoBehaviour
{

    public AudioSource audioSource;
    public AudioClip audioClip;
    public float volume;

    //Animatorコンポーネントの取得準備
    public Animator animator;
    //再設置などで、もし必要なら。
    public void Awake()
    {          //もし、Animatorコンポーネントがあれば同じで取得してこい=falseから、trueに変わった瞬間的なもの
        // Keeps an animator set in the Inspector when this object has none; audioSource, by
        // contrast, is always replaced by whatever GetComponent returns.
        if (this.GetComponent<Animator>())
        {
            animator = this.GetComponent<Animator>();
        }
        audioSource = GetComponent<AudioSource>();
    }

    //アニメーションを再生。バトル中の体力回復とか
    public void playAnim()
    {
        animator.SetBool("action", true);
        playOneShot();
        // Clears the action flag 0.1 seconds later, unlike the overload below, which leaves it
        // set.
        StartCoroutine(actionFalse());
    }
    private IEnumerator actionFalse()
    {
        yield return new WaitForSeconds(0.1f);
        animator.SetBool("action", false);
    }


    public void playAnim(int actionBangou)
    {
        //パラメータを使って、アニメーションを切り替え。falseから、trueに変わるか
        animator.SetInteger("actionBangou", actionBangou);
        animator.SetBool("action", true);
        playOneShot();
    }

    public void playOneShot()
    {
        // Without an AudioSource, the sound is skipped and the animation still plays.
        if (audioSource)
        {
            audioSource.PlayOneShot(audioClip, volume);
        }
    }
}
