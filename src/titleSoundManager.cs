using UnityEngine;

/// <summary>
/// Plays the title's music on bgmAudioSource and its one-shot sounds on oneShotAudioSource.
/// </summary>
public class titleSoundManager : MonoBehaviour
{
    public AudioSource bgmAudioSource;
    public AudioSource oneShotAudioSource;
    public AudioClip titleBgm;

    public void startTitleBgm()
    {
        bgmAudioSource.clip = titleBgm;
        bgmAudioSource.loop = true;
        bgmAudioSource.Play();
    }

    public void bgmStop()
    {
        bgmAudioSource.Stop();
    }

    public void playOneShot2d(AudioClip audioClip)
    {
        oneShotAudioSource.PlayOneShot(audioClip);
    }
}
