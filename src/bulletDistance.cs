/*
 * Measures the path a bullet has travelled and ends the bullet once it reaches firingRange.
 */
using UnityEngine;

public class bulletDistance : MonoBehaviour
{
    public Vector3 startPos;
    public float distance;
    public float firingRange;

    public void start() {
        distance = 0;
        setStartPos(transform.position);
    }

    public void update(bullet bullet) {
        // Adds each frame's step, so curved paths count in full; e.g. range 20 at 0.5 per frame
        // ends after 40 frames.
        distance += Vector3.Distance(startPos, transform.position);
        setStartPos(transform.position);

        if (distance >= firingRange) {
            bullet.end();
        }
    }

    public void setStartPos(Vector3 pos) {
        startPos = pos;
    }

}
