using UnityEngine;

/// <summary>
/// Plays the stage's music on bgmAudioSource and its one-shot sounds on oneShotAudioSource.
/// </summary>
public class soundManager : MonoBehaviour
{
    public AudioSource bgmAudioSource;
    public AudioSource oneShotAudioSource;

    /// <summary>
    /// Plays the map's music that stageInfo leaves in soundManagerInfo, at the source's volume.
    /// </summary>
    void Start()
    {
        AudioClip mapBgm = GetComponent<soundManagerInfo>().mapBgm;
        if (mapBgm)
        {
            playBgmTime(mapBgm, bgmAudioSource.volume);
        }
    }
    /// <summary>
    /// Replaces the music with the clip at that volume and loops it.
    /// </summary>
    public void playBgmTime(AudioClip audioClip, float volume)
    {
        bgmAudioSource.clip = audioClip;
        bgmAudioSource.volume = volume;
        bgmAudioSource.loop = true;
        bgmAudioSource.Play();
    }

    public void playOneShot2d(AudioClip audioClip)
    {
        oneShotAudioSource.PlayOneShot(audioClip);
    }

    /// <summary>
    /// Plays the source's own clip once, from the source, so at its place and volume.
    /// </summary>
    public void playOneShot(AudioSource audioSource)
    {
        audioSource.PlayOneShot(audioSource.clip);
    }
}
