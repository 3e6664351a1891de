/*
 * Moves the object along its own forward at speed units per second while playing; setSpeed starts
 * it.
 */
using UnityEngine;

public class bulletMove : MonoBehaviour
{
    public bool playing;
    public float speed;
    public float y_pos;
    public bool y_check;

    private void Update()
    {
        if(!playing) {
            return;
        }
        transform.position += transform.forward * speed * Time.deltaTime;
    }

    /// <summary>
    /// The base version does not use ownerForward.
    /// </summary>
    public virtual void setSpeed(float speed, Vector3 ownerForward) {
        playing = true;
        this.speed = speed;
    }
}
