/*
 * Moves the object back and forth along direction. Update advances localPosition by direction *
 * speed per second until the world distance from the current segment's start exceeds that
 * segment's length. Only if returnFlg is set does it then start a new segment from the current
 * position toward the other end and reverse direction; otherwise it stays put.
 */
using UnityEngine;

public class move : MonoBehaviour
{
    public Vector3 direction;
    public float distance = 3;
    public float speed =1;
    public Vector3 startPos;
    Vector3 startPos1;
    public Vector3 endPos;
    Vector3 endPos1;
    public float taihiDistance;
    public bool returnFlg;
    public bool returnFlg1;
    // Start is called before the first frame update
    void Start()
    {
        startPos = this.transform.position;
        // direction is not normalized, so direction (2,0,0) with distance 3 puts endPos 6 units
        // away.
        endPos = startPos + direction * distance;
        startPos1 = startPos;
        endPos1 = endPos;
        taihiDistance = Vector3.Distance(startPos, endPos);
    }

    // Update is called once per frame
    void Update()
    {
        float movedDistance = Vector3.Distance(startPos1, this.transform.position);
        if (movedDistance > taihiDistance)
        {
            if (returnFlg)
            {
                if (returnFlg1 == false) {
                    endPos1 = startPos;
                    startPos1 = this.transform.position;
                }else {
                    endPos1 = endPos;
                    startPos1 = this.transform.position;
                }
                returnFlg1 = !returnFlg1;
                taihiDistance = Vector3.Distance(startPos1, endPos1);
                direction *= -1;
            }
        } else
        {
            this.transform.localPosition += direction * Time.deltaTime * speed;
        }

    }
}
