// Stand-in for the Final IK asset (RootMotion.FinalIK): AimIK turns its aiming transform toward the solver's
// IKPosition after the frame's animation, as the real solver's result would leave it.
using UnityEngine;

namespace RootMotion.FinalIK
{
    public class IKSolver
    {
        public Vector3 IKPosition;
    }

    public class IKSolverAim : IKSolver
    {
        public Transform transform;
    }

    public class AimIK : MonoBehaviour
    {
        public IKSolverAim solver = new IKSolverAim();

        void LateUpdate()
        {
            if (solver.transform != null && solver.IKPosition != solver.transform.position)
                solver.transform.LookAt(solver.IKPosition);
        }
    }
}
