/*
 * Pairs a ground check's grounded flag with its contact normal, which charaControl_groundCheck
 * uses to project movement onto slopes.
 */
using UnityEngine;


public class returnCheckGround2
{
	public bool isGrounded;
	public Vector3 m_GroundContactNormal;

	public returnCheckGround2 (bool isGrounded,Vector3 groundContactNormal)
	{
		this.isGrounded = isGrounded;
		m_GroundContactNormal = groundContactNormal;
	}
}
