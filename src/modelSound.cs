/*
 * Plays a movement sound that stays on only while it keeps being requested. playSound loads the
 * walk, run or dash clip from this object's soundInfo when the name changes, then sets a 0.1 s
 * window and playing. Update restarts the source if it stopped and stops it once the window runs
 * out. soundPlayOneShot interrupts it to play a damage or attack clip.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class modelSound : MonoBehaviour
{
    public string currentSound;
    public AudioSource audioSource;
    public bool playing;
    public float time;
    public float soundPitch = 1;

    public void Awake() {
        audioSource = GetComponent<AudioSource>();
        soundPitch = 1;
    }

    public void Update() {
        if (playing) {
            if (!audioSource.isPlaying) {
                audioSource.Play();
            }

            // Clamping at 0 makes the exact equality test below reliable. At 60 frames per second
            // the 0.1 s window ends after about six frames without a new playSound call.
            time = Mathf.Clamp(time - Time.deltaTime,0,999);
            if (time == 0) {
                if (audioSource.isPlaying) {
                    audioSource.Stop();
                }
                playing = false;
            }
        }
    }

    /// <summary>
    /// Repeating the current name, or giving an unknown one, only refreshes the window; a different
    /// known name swaps clip, volume and pitch and restarts. kihon stops the source, clears the
    /// clip and records kihon, so the next walk, run or dash reloads its clip.
    /// </summary>
    public virtual void playSound(string soundName) {
        time = 0.1f;
        if (soundName == "walk" && currentSound != "walk"){
            currentSound = "walk";
            audioSource.GetComponent<AudioSource>().clip = GetComponent<soundInfo>().walkSound.audioClip;
            audioSource.GetComponent<AudioSource>().volume = GetComponent<soundInfo>().walkSound.volume;
            audioSource.GetComponent<AudioSource>().pitch = GetComponent<soundInfo>().walkSound.pitch;
            audioSource.Play();
        }
        else if(soundName == "run" && currentSound != "run") {
            currentSound = "run";
            audioSource.GetComponent<AudioSource>().clip = GetComponent<soundInfo>().runSound.audioClip;
            audioSource.GetComponent<AudioSource>().volume = GetComponent<soundInfo>().runSound.volume;
            audioSource.GetComponent<AudioSource>().pitch = GetComponent<soundInfo>().runSound.pitch;
            audioSource.Play();
        }
        else if(soundName == "dash" && currentSound != "dash") {
            currentSound = "dash";
            audioSource.GetComponent<AudioSource>().clip = GetComponent<soundInfo>().dashSound.audioClip;
            audioSource.GetComponent<AudioSource>().volume = GetComponent<soundInfo>().dashSound.volume;
            audioSource.GetComponent<AudioSource>().pitch = GetComponent<soundInfo>().dashSound.pitch;
            audioSource.Play();
        }
        else if(soundName == "kihon") {
            audioSource.Stop();
            currentSound  ="kihon"; 
            audioSource.GetComponent<AudioSource>().clip = null;
        }

        playing = true;
    }

    public void soundPlayOneShot(string soundName) {
        // Stops the movement sound first, so the one-shot plays on its own.
        audioSource.Stop();
        AudioClip audioClip = null;
        float volumes = 1;
        // Damage and attack each play their own clip at its volume; any other name plays no clip.
        if (soundName == "damage") {
            audioClip = GetComponent<soundInfo>().damageSound.audioClip;
            volumes = GetComponent<soundInfo>().damageSound.volume;
        }
        else if (soundName == "attack") {
            audioClip = GetComponent<soundInfo>().attackSound.audioClip;
            volumes = GetComponent<soundInfo>().attackSound.volume;
        }
        audioSource.PlayOneShot(audioClip,volumes);
    }

    /// <summary>
    /// currentSound is left as it is, so a later playSound with that same name does not reload the
    /// clip.
    /// </summary>
    public void soundClear() {
        audioSource = GetComponent<AudioSource>();
        audioSource.GetComponent<AudioSource>().clip = null;
    }
}
