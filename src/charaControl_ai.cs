/*
 * Moves an AI character each frame through its NavMeshAgent or through its CharacterController.
 * When agent mode is on, the agent is enabled and a complete path to enemyAi's target exists,
 * agent.Move applies horizontal movement only. Otherwise the agent is disabled and the
 * CharacterController moves with gravity. setJumpInfo clears agent mode, so a jump runs on the
 * CharacterController until the next landing.
 */
using UnityEngine;
using UnityEngine.AI;


public class charaControl_ai:charaControlBase
{
	public bool agentMode;
	NavMeshPath path;
	public enemyAiBase enemyAi;
	public checkGround2 checkGround2;

	void Start ()
	{
		agent = iChara.GetComponent<NavMeshAgent> ();
		agentMode = true;

		path = new NavMeshPath ();

	}

	public override void setCollider ()
	{
		characterController = iChara.GetComponent<CharacterController> ();
	}

	public override void setJumpInfo (float speed, float verticalSpeed)
	{
		this.speed = speed;
		objDirection.moveDirection = transform.forward;

		this.verticalSpeed = verticalSpeed;

		verticalPos = 0;
		agentMode = false;
	}

	public UnityEngine.CollisionFlags collisionFlags;

	bool navCheck;
	bool agentCol;
	public NavMeshAgent agent;

	public override void updateCharaController ()
	{

		isGrounded = checkGround2.checkGround (characterController, verticalSpeed).isGrounded;


		if (isGrounded) {
			// The agent is switched back on after landing, and agent mode with it, and kept only if
			// the path check below passes.
			agent.enabled = true;
			agentMode = true;
		}

		if (enemyAi.target) {
			// Without a target the path is not recalculated and keeps its previous status.
			NavMesh.CalculatePath (agent.transform.position, enemyAi.target.transform.position, NavMesh.AllAreas, path);
		}

		navCheck = agentMode && agent.enabled && path.status == NavMeshPathStatus.PathComplete;

		agentCol = false;
		if (navCheck) {
			if (agent.pathStatus != NavMeshPathStatus.PathInvalid) {
				agentCol = true;
			}

		} else {

			agent.enabled = false;
		}
		if (agentCol) {
			movement = objDirection.moveDirection * speed;
			movement += addMoveDirection * addSpeed;
			movement *= Time.deltaTime;
			agent.Move (movement);
		} else {

			if (!isGrounded) {
				// Gravity is subtracted once per frame without deltaTime, so at 60 frames per
				// second and gravity 1, vertical speed falls by 60 per second.
				addVerticalSpeed (-gravity);
			} else {

				verticalSpeed = 0;

			}

			movement = objDirection.moveDirection * speed + new Vector3 (0, verticalSpeed, 0);
			movement += addMoveDirection * addSpeed;

			movement *= Time.deltaTime;

			collisionFlags = characterController.Move (movement);

		}

	}
}
