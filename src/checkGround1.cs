/*
 * Treats the character as grounded when the collision flags include CollidedBelow.
 */
using UnityEngine;


public class checkGround1:MonoBehaviour
{

	public bool IsGrounded (CollisionFlags collisionFlags)
	{
		return (collisionFlags & CollisionFlags.CollidedBelow) != CollisionFlags.None;
	}
}
