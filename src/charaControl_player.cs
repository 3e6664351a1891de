/*
 * Moves the player each frame through the NavMeshAgent, passing horizontal movement only, while
 * its pathStatus is not PathInvalid. Otherwise the agent is turned off and the CharacterController
 * moves with gravity, and charaFlg records that this branch ran.
 */
using UnityEngine;
using UnityEngine.AI;


//このクラスはplayerクラスのコアモジュール
public class charaControl_player:charaControlBase
{
	public bool charaFlg;
	public bool agentFlg;
	//*****************************************************************

	public CollisionFlags collisionFlags;
	public NavMeshAgent agent;

	NavMeshPath path;
	public checkGround2 checkGround2;

	public bool rock_x;

	void Start ()
	{
		characterController = iChara.GetComponent<CharacterController> ();

		agent = iChara.GetComponent<NavMeshAgent> ();
	}


	public override void setJumpInfo (float speed, float verticalSpeed)
	{
		this.speed = speed;
		objDirection.moveDirection = transform.forward;
		this.verticalSpeed = verticalSpeed;

		verticalPos = 0;
	}

	public override void updateCharaController ()
	{

		isGrounded = checkGround2.checkGround (characterController, verticalSpeed).isGrounded;

		// The agent is re-enabled on the ground so pathStatus can be read; a jump keeps it off until
		// landing, so the jump's vertical speed is applied.
		if (isGrounded) {
			agent.enabled = true;
		}

		if (agent.pathStatus != NavMeshPathStatus.PathInvalid) {

			charaFlg = false;
			movement = objDirection.moveDirection * speed;
			movement += addMoveDirection * addSpeed;

			movement *= Time.deltaTime;

			agent.Move (movement);


		} else {

			agent.enabled = false;


			charaFlg = true;

			if (!isGrounded) {
				// Gravity is taken once per frame here, not scaled by deltaTime.
				addVerticalSpeed (-gravity);
			} else {

				verticalSpeed = 0;

				// On landing the agent is re-enabled if it reports being on the NavMesh, and
				// turned off again if enabling leaves it off the mesh.
				if (agent.isOnNavMesh) {
					agent.enabled = true;
					if (!agent.isOnNavMesh) {
						agent.enabled = false;
					}
				}

			}
			movement = objDirection.moveDirection * speed + new Vector3 (0, verticalSpeed, 0);
			movement += addMoveDirection * addSpeed;

			movement *= Time.deltaTime;

			// rock_x zeroes the z part, keeping CharacterController moves in the x-y plane; the
			// agent branch is not limited this way.
			if (rock_x) {
				movement = new Vector3 (movement.x, movement.y, 0);
			}

			collisionFlags = characterController.Move (movement);

		}
	}

}
