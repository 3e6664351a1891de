/*
 * Turns the character to face a given direction by turning it into a yaw angle and also sets the
 * move direction.
 */
using UnityEngine;

public class jumpMuki : MonoBehaviour {
	public bool landingFlg;
	public IChara iChara;

	public void exe(Vector3 direction){
		Vector3 direction2 =  direction.normalized;;
		// Example: for (1,0,0) Atan2 gives 0°, minus 90 and negated gives a yaw of 90; for (0,0,1)
		// 90° gives a yaw of 0, facing +z.
		float direction2Radian = Mathf.Atan2 (direction2.z, direction2.x);
		//Degree変換
		float direction2Degree = direction2Radian * (180 / Mathf.PI);

		direction2Degree = direction2Degree-90;
		direction2Degree *= -1;
		iChara.iCharaControl.GetComponent<objDirection>().charaDirection = new Vector3(0,direction2Degree,0);
		// The move direction is the raw vector passed in, not the normalized one used for the
		// angle.
		iChara.iCharaControl.GetComponent<objDirection>().moveDirection = direction;
	}
}
