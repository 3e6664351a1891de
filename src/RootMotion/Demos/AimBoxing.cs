/*
 * Each LateUpdate, after animation has run, turns the AimIK solver's aim transform toward pin and
 * puts the IK target at this object's position.
 */
using UnityEngine;
using RootMotion.FinalIK;

namespace RootMotion.Demos {
	public class AimBoxing: MonoBehaviour {

		public AimIK aimIK;
		public Transform pin;

		void LateUpdate () {
			aimIK.solver.transform.LookAt(pin.position);
			aimIK.solver.IKPosition = transform.position;
		}
	}
}
