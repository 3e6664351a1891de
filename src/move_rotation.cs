using UnityEngine;

public class move_rotation : MonoBehaviour
{
    public GameObject basePosObject;
    
    public float angle;
    public float speed = 1f;
    public float range;

    private Vector3 basePos;
   

    // Start is called before the first frame update
    void Start()
    {
        // The anchor is read only once, so later moves of basePosObject are not followed.
        basePos = basePosObject.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (angle > 360)
        {
            angle = 0;
        }
        else
        {
            angle = angle + Time.deltaTime * speed;
        }
        // Angle is in degrees, so speed is degrees per second.
        transform.position = basePos + (Quaternion.AngleAxis(angle, transform.up) * transform.forward * range);

    }
}
