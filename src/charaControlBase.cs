/*
 * Holds the movement state shared by the character controllers: forward speed, an extra addSpeed
 * along addMoveDirection, vertical speed with gravity, and the grounded flag. Facing and move
 * direction are kept in objDirection. start calls the overridable setCollider, and update runs the
 * subclass's updateCharaController, then stores the resulting position in taihiPos. setJumpInfo
 * and updateCharaController do nothing here, so subclasses supply them.
 */
using UnityEngine;
using UnityEngine.AI;


public class charaControlBase:MonoBehaviour
{
	public IChara iChara;

	public objDirection objDirection;

	public GameObject colliderInfo;

	
	//****************************
	[SerializeField()]
	float VerticalSpeed;
	public float gravity = 1;

	public float verticalPos;
	
	public float verticalSpeed {
		get{ return VerticalSpeed;}set{ VerticalSpeed = value; }
	}
	
	[SerializeField ()]
	float Speed;
	
	public float speed {
		get{ return Speed;}set{ Speed = value; }
	}
	
	[SerializeField ()]
	float AddSpeed;
	
	public float addSpeed {
		get{ return AddSpeed;}set{ AddSpeed = value; }
	}
	
	[SerializeField ()]
	Vector3 AddMoveDirection;
	
	public Vector3 addMoveDirection {
		get{ return AddMoveDirection;}set{ AddMoveDirection = value; }
	}
	
	[SerializeField ()]
	bool IsGrounded;
	
	public bool isGrounded {
		get{ return IsGrounded;}set{ IsGrounded = value; }
	}
	
	

	//****************************
	protected Vector3 movement;
	
	
	public virtual void setJumpInfo (float speed, float verticalSpeed)
	{
	}

	public Transform goal;
	
	public CharacterController characterController;
	
	public virtual void updateCharaController ()
	{
	}

	public virtual void setCollider ()
	{
		characterController = iChara.GetComponent<CharacterController> ();
	}

	public void setAttackInfo (float speed)
	{
		// An attack moves along the current facing at the given speed, with no vertical speed.
		objDirection.moveDirection = transform.forward;
		verticalSpeed = 0;
		this.speed = speed;
		
	}

	public void start ()
	{
		setCollider ();
	}
	
	// Update is called once per frame
	public void update ()
	{
		
		updateCharaController();
		taihiPos = transform.position;
		
	}
	
	public void addVerticalSpeed (float verticalSpeed)
	{
		this.verticalSpeed += verticalSpeed;
	}
	 
	public void setCharaDirectionAngle (Vector3 angle)
	{
		objDirection.charaDirection = angle;
	}
	
	GameObject chara;
	Vector3 directionN;
	Vector3 direction1;
	float angle;
	
	public Vector3 taihiPos;
	
	public void setCharaDirection (Vector3 direction, float rotationSpeed)
	{
		// キャラクターのいる方の角度（0度とか90度とか）を整える	
		chara = iChara.gameObject;
		directionN = direction.normalized;
		angle = Mathf.Atan2 (directionN.z, directionN.x) * Mathf.Rad2Deg;
		// Example: direction (1,0,0) gives 0, then 0-90 = -90, negated to a yaw of 90; direction
		// (0,0,1) gives 90, then 0. The math angle from +x becomes a yaw measured from +z.
		angle -= 90;
		angle *= -1;
			
		// 引数：（今の角度、求めた角度、回転速度１以下なら少しずつ回転していく）
		direction1 = new Vector3 (0, Mathf.LerpAngle (chara.transform.eulerAngles.y, angle, rotationSpeed), 0);
		objDirection.charaDirection = direction1;
		
	}

	public void setCharaDirection2 (Vector3 rotation, float rotationSpeed)
	{
		
		// The stored euler angles are blended component by component, and a rotationSpeed of 1
		// replaces them outright.
		objDirection.charaDirection = Vector3.Lerp (objDirection.charaDirection, rotation, rotationSpeed);
	}

	public Vector3 getCharaDirection ()
	{
		return objDirection.charaDirection;
	}
	
	
	public Vector3 getMoveDirection ()
	{
		return objDirection.moveDirection;
	}
	
	public void setMoveDirection (Vector3 direction)
	{
		objDirection.moveDirection = direction;
	}

	public CharacterController getCharaControl ()
	{
		return characterController;
	}
}
