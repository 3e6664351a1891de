/*
 * Plays each clip of soundList1 once, overlapping, through audioSource when the object wakes.
 */
using System.Collections.Generic;
using UnityEngine;

public class soundList : MonoBehaviour
{

    public List<AudioClip> soundList1;
    public List<AudioClip> bgmList;
    public AudioSource audioSource;

    void Awake()
    {
        for (int i = 0; i < soundList1.Count; i++)
        {
            audioSource.PlayOneShot(soundList1[i]);
        }


    }
}
