using UnityEngine;

public class rotator : MonoBehaviour
{
    public float speed;
    public Vector3 direction = Vector3.zero;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Direction acts as the axis; its length also scales the speed, and rotation is in world
        // space.
        this.transform.Rotate(direction * Time.deltaTime * speed, Space.World);
    }
}
