/*
 * On Start, calls Explode on the Exploder object and plays a 2D one-shot sound, so both fire the
 * first time the component is enabled.
 */
using UnityEngine;

//いったん使用は止めた 割るギミック
public class explodePlay : MonoBehaviour
{
    public Exploder.ExploderObject exploderObj;
    public eventManager eventManager;
    public AudioClip audioClip;


    private void Start()
    {
        exploderObj.GetComponent<Exploder.ExploderObject>().Explode();

        eventManager.soundManager.playOneShot2d(audioClip);
    }
}
