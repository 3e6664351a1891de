using UnityEngine;

/// <summary>
/// Makes the bullets; the callers place each one and parent it under this object.
/// </summary>
public class bulletList : MonoBehaviour
{
    public GameObject addBullet(GameObject bullet)
    {
        return Instantiate(bullet);
    }
}
