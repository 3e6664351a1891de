/*
 * Plays a looping movement sound and one-shot effects on two AudioSources. playSound must be
 * called again within 0.1 s of unscaled time, or Update stops the loop. Repeated calls with the
 * same name only refresh that timer, while a new name swaps clip, volume and pitch.
 */
using UnityEngine;

public class soundSourceManager : MonoBehaviour
{
    public IChara ichara;
    public string currentSound;
    public AudioSource audioSource;
    public AudioSource audioSource_oneShot;
    public bool playing;
    public float time;
    public float soundPitch = 1;
    public bool first = true;
    public void Awake()
    {
        soundPitch = 1f;
    }

    public void Update()
    {
        // While playing is true, a stopped source is restarted, so a clip that ends keeps
        // repeating until the timer runs out.
        if (playing)
        {
            if (!audioSource.isPlaying)
            {
                audioSource.Play();
            }
            // Unscaled time keeps the timeout running while Time.timeScale is zero, and the clamp
            // lets time land on exactly 0 for the equality test.
            time = Mathf.Clamp(time - Time.unscaledDeltaTime, 0, 999f);
            if (time == 0)
            {
                if (audioSource.isPlaying)
                {
                    audioSource.Stop();
                }
                playing = false;
            }
        }
    }
    public virtual void playSound(string soundName, soundInfo soundInfo)
    {
        // Each call resets the timeout, so calling walk every frame keeps the loop alive.
        time = 0.1f;
        // The currentSound check skips reloading and restarting the clip when the same sound is
        // requested again.
        if (soundName == "walk" && currentSound != "walk")
        {
            currentSound = "walk";
            audioSource.GetComponent<AudioSource>().clip = soundInfo.walkSound.audioClip;
            audioSource.GetComponent<AudioSource>().volume = soundInfo.walkSound.volume;
            audioSource.GetComponent<AudioSource>().pitch = soundInfo.walkSound.pitch;
            audioSource.Play();

        }
        else if (soundName == "run" && currentSound != "run")
        {

            currentSound = "run";
            audioSource.GetComponent<AudioSource>().clip = soundInfo.runSound.audioClip;
            audioSource.GetComponent<AudioSource>().volume = soundInfo.runSound.volume;
            audioSource.GetComponent<AudioSource>().pitch = soundInfo.runSound.pitch;
            audioSource.Play();
        }

        else if (soundName == "dash" && currentSound != "dash")
        {

            currentSound = "dash";
            audioSource.GetComponent<AudioSource>().clip = soundInfo.dashSound.audioClip;
            audioSource.GetComponent<AudioSource>().volume = soundInfo.dashSound.volume;
            audioSource.GetComponent<AudioSource>().pitch = soundInfo.dashSound.pitch;
            audioSource.Play();

        }

        else if (soundName == "kihon")
        {
            // Unlike the other names, kihon is handled even when it is already current: it stops
            // the source and clears the clip.
            audioSource.Stop();
            currentSound = "kihon";
            audioSource.GetComponent<AudioSource>().clip = null;

        }

        // Set for every name, unknown ones included, which only refresh the timer on the current
        // clip.
        playing = true;
    }

    public void playOneShotSound(soundInfo1 soundInfo)
    {
        audioSource_oneShot.GetComponent<AudioSource>().volume = soundInfo.volume;
        // PlayOneShot layers over earlier one-shots on this source instead of cutting them off.
        audioSource_oneShot.PlayOneShot(soundInfo.audioClip, soundInfo.volume);

    }
    public void soundClear()
    {
        // Rebinds audioSource to this GameObject's AudioSource, replacing any source assigned in
        // the inspector, and clears its clip. currentSound is left unchanged, so a request with
        // the same name will not reload the clip.
        audioSource = GetComponent<AudioSource>();
        audioSource.GetComponent<AudioSource>().clip = null;
        return;
    }
}
