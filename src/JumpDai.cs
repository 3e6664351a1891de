/*
 * A data-only GimmickBehavior; the speed property wraps the private serialized Speed field.
 */
using UnityEngine;

public class JumpDai : GimmickBehavior
{  
    [SerializeField]
    int Speed;

    public int speed { get { return Speed; } set { Speed = value; } }

    public Vector3 direction;

    public int verticleSpeed;

    public soundManager soundManager;
    public AudioClip audioClip;
}
