// Stand-in for Unity's navigation (UnityEngine.AI). The navigation mesh is the open ground everywhere: a path is
// the straight line to the target, and an agent walks it at its speed, one frame at a time.
namespace UnityEngine.AI
{
    public enum NavMeshPathStatus { PathComplete, PathPartial, PathInvalid }

    public class NavMeshPath
    {
        Vector3[] corners = new Vector3[0];
        public NavMeshPathStatus status = NavMeshPathStatus.PathInvalid;

        internal void Set(Vector3 from, Vector3 to)
        {
            corners = new[] { from, to };
            status = NavMeshPathStatus.PathComplete;
        }

        public int GetCornersNonAlloc(Vector3[] results)
        {
            int n = System.Math.Min(results.Length, corners.Length);
            System.Array.Copy(corners, results, n);
            return n;
        }
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;

        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.Set(sourcePosition, targetPosition);
            return true;
        }
    }

    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float radius = 0.5f;
        public float stoppingDistance;
        public int areaMask = NavMesh.AllAreas;
        bool hasDestination;
        Vector3 target;

        public bool isOnNavMesh { get { return enabled && gameObject.activeInHierarchy; } }
        /// <summary>Complete while it is on the mesh with a destination to walk to; otherwise invalid.</summary>
        public NavMeshPathStatus pathStatus { get { return isOnNavMesh && hasDestination ? NavMeshPathStatus.PathComplete : NavMeshPathStatus.PathInvalid; } }

        public Vector3 destination
        {
            get { return hasDestination ? target : transform.position; }
            set { SetDestination(value); }
        }

        public bool SetDestination(Vector3 target)
        {
            this.target = target;
            hasDestination = true;
            return true;
        }

        public void Move(Vector3 offset) { transform.position += offset; }

        internal void Advance(float deltaTime)
        {
            if (!hasDestination || !isOnNavMesh) return;
            Vector3 to = target - transform.position;
            to.y = 0;
            float d = to.magnitude;
            if (d <= Mathf.Max(stoppingDistance, 0.01f)) return;
            transform.position += to / d * Mathf.Min(d, speed * deltaTime);
            transform.rotation = Quaternion.LookRotation(to);
        }
    }
}
