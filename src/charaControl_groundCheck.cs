/*
 * Moves a character with its CharacterController alone. Horizontal movement is projected onto the
 * ground normal so it follows slopes, and gravity is applied scaled by deltaTime. After the move
 * the ground is checked again, so landing zeroes vertical speed.
 */
using UnityEngine;


public class charaControl_groundCheck:charaControlBase
{
	public bool rock_x;
	
	public checkGround2 checkGround2;
	returnCheckGround2 returnCheckGround2;
	
	bool m_PreviouslyGrounded;
	Vector3 m_GroundContactNormal;
	float height;
	
	void Start ()
	{
	}
	 
	public override void setCollider ()
	{
		characterController = iChara.GetComponent<CharacterController> ();

	}

	public override void setJumpInfo (float speed, float verticalSpeed)
	{
		this.speed = speed;

		// A third of gravity is added to the jump speed; for example, gravity 3 and verticalSpeed
		// 5 start the jump at 6.
		this.verticalSpeed = gravity/3+verticalSpeed;
	}

	public override void updateCharaController ()
	{
		returnCheckGround2 = checkGround2.checkGround (characterController, verticalSpeed);
		isGrounded = returnCheckGround2.isGrounded;
		m_GroundContactNormal = returnCheckGround2.m_GroundContactNormal;

		


		movement = objDirection.moveDirection * speed;
		movement += addMoveDirection * addSpeed;

		height = Vector3.ProjectOnPlane (movement, m_GroundContactNormal).y;

		//坂を導くコード
		movement = Vector3.ProjectOnPlane (movement, m_GroundContactNormal);
		
		if (height<0) {
		}

		addVerticalSpeed (-gravity*Time.deltaTime);

		movement += new Vector3 (0, verticalSpeed, 0);
		movement *= Time.deltaTime;
		characterController.Move (movement);


		// Checked again after Move, so isGrounded and the normal describe the new position for
		// callers and for the next frame.
		returnCheckGround2 = checkGround2.checkGround (characterController, verticalSpeed);
		isGrounded = returnCheckGround2.isGrounded;
		m_GroundContactNormal = returnCheckGround2.m_GroundContactNormal;

		if (isGrounded) {
			verticalSpeed = 0;
		}

	}

}
