// Stand-in for the Exploder asset, some of whose files src holds: ExploderObject breaks the explodable objects
// within its radius. No mesh is cut here: each explodable object in range is hidden, as the asset's default
// deactivation leaves it after the fragments fade.
using UnityEngine;

namespace Exploder
{
    /// <summary>Marks an object that an explosion may break.</summary>
    public class Explodable : MonoBehaviour { }

    public class ExploderObject : MonoBehaviour
    {
        public static string Tag = "Exploder";
        public float Radius = 10;

        public void Explode()
        {
            foreach (GameObject g in GameObject.all.ToArray())
                if (g && g.activeInHierarchy && g != gameObject && (g.GetComponent<Explodable>() != null || g.CompareTag(Tag))
                    && Vector3.Distance(g.transform.position, transform.position) <= Radius)
                    g.SetActive(false);
        }
    }
}
