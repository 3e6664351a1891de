/*
 * Spins obj each frame about the rotating axis at angle degrees per second, once rotatingObj has
 * stored them and set playing.
 */
using UnityEngine;

public class rotation : MonoBehaviour
{
    public bool playing;
    public GameObject obj;
    public Vector3 rotating;
    public float angle;
    public void rotatingObj(GameObject obj, Vector3 rotating , float angle)
    {
        this.obj = obj;
        this.rotating = rotating;
        this.angle = angle;
        playing = true;
    }
    void Update()
    {
        if (playing)
        {
            obj.transform.Rotate(rotating, angle * Time.deltaTime);
        }
    }

}
