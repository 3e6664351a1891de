// Stand-in for Unity's physics, with no physics engine: each collider is taken as the world-aligned box around its
// shape (BoxCollider, SphereCollider, CapsuleCollider, CharacterController), and rays, sphere and box casts test
// those boxes; layers by name; the CharacterController's move with its collision flags; rigidbodies moved by their
// velocity and the forces src adds, with no gravity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

    [Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4, CollidedSides = 1, CollidedAbove = 2, CollidedBelow = 4 }

    public struct LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

        public int value;

        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }

        /// <summary>The layer's index. The project's own layers are numbered from 8 in the order they are first named.</summary>
        public static int NameToLayer(string layerName)
        {
            // An unknown name is added as a new layer and its index returned, where Unity's
            // NameToLayer gives -1.
            int i = names.IndexOf(layerName);
            if (i >= 0) return i;
            names.Add(layerName);
            return names.Count - 1;
        }
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;

        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }

        public Vector3 extents { get { return size * 0.5f; } }
        public Vector3 min { get { return center - extents; } }
        public Vector3 max { get { return center + extents; } }
    }

    public struct Ray
    {
        public Vector3 origin;
        Vector3 dir;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; dir = direction.normalized; }

        public Vector3 direction { get { return dir; } set { dir = value.normalized; } }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public Vector3 normal;
        public float distance;

        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public struct ContactPoint
    {
        public Vector3 point;
        public Vector3 normal;
    }

    public class Collision
    {
        public Collider collider;
        public ContactPoint[] contacts = new ContactPoint[0];

        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public class Collider : Component
    {
        bool isEnabled = true;
        public bool isTrigger;

        public bool enabled { get { return isEnabled; } set { isEnabled = value; } }

        /// <summary>The world box that this collider fills.</summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }

        internal bool Live { get { return isEnabled && gameObject.activeInHierarchy; } }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;

        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                float d = radius * 2 * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
                return new Bounds(transform.TransformPoint(center), new Vector3(d, d, d));
            }
        }
    }

    /// <summary>An upright capsule.</summary>
    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2;

        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                float r = radius * 2 * Math.Max(Math.Abs(s.x), Math.Abs(s.z));
                return new Bounds(transform.TransformPoint(center), new Vector3(r, Math.Max(height * Math.Abs(s.y), r), r));
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.TransformPoint(center), new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)));
            }
        }
    }

    public class CharacterController : Collider
    {
        public float radius = 0.5f;
        public float height = 2;
        public Vector3 center;
        public CollisionFlags collisionFlags;

        public bool isGrounded { get { return (collisionFlags & CollisionFlags.Below) != 0; } }

        public Vector3 velocity { get; private set; }

        public override Bounds bounds
        {
            get { return new Bounds(transform.position + center, new Vector3(radius * 2, Math.Max(height, radius * 2), radius * 2)); }
        }

        /// <summary>Moves by motion, stopped by solid colliders of other objects; the flags tell which sides touched.</summary>
        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 start = transform.position;
            collisionFlags = CollisionFlags.None;
            // The motion is applied one axis at a time, vertical first, each step pushed straight
            // back out of any box it enters; Unity's controller sweeps its capsule along the whole
            // motion, sliding along surfaces and climbing steps up to its step offset.
            foreach (int axis in new[] { 1, 0, 2 })
            {
                Vector3 step = Vector3.zero;
                if (axis == 0) step.x = motion.x; else if (axis == 1) step.y = motion.y; else step.z = motion.z;
                if (step == Vector3.zero) continue;
                transform.position += step;
                Bounds me = bounds;
                // Solid colliders on every layer can block the move, whatever IgnoreLayerCollision
                // has set; Unity's controller passes through layers set to ignore its own.
                foreach (Collider other in Physics.Solids())
                {
                    if (other.gameObject == gameObject || other.transform.IsChildOf(transform)) continue;
                    Bounds b = other.bounds;
                    if (!Physics.Overlaps(me, b)) continue;
                    // Push back out along this axis.
                    Vector3 p = transform.position;
                    if (axis == 1)
                    {
                        if (step.y < 0) { p.y += b.max.y - me.min.y; collisionFlags |= CollisionFlags.Below; }
                        else { p.y -= me.max.y - b.min.y; collisionFlags |= CollisionFlags.Above; }
                    }
                    else
                    {
                        float push = axis == 0 ? (step.x > 0 ? b.min.x - me.max.x : b.max.x - me.min.x) : (step.z > 0 ? b.min.z - me.max.z : b.max.z - me.min.z);
                        if (axis == 0) p.x += push; else p.z += push;
                        collisionFlags |= CollisionFlags.Sides;
                    }
                    transform.position = p;
                    me = bounds;
                }
            }
            velocity = Time.deltaTime > 0 ? (transform.position - start) / Time.deltaTime : Vector3.zero;
            return collisionFlags;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
        public Vector3 angularVelocity;

        public float mass = 1;

        /// <summary>A force in the body's own axes, acting for this frame.</summary>
        public void AddRelativeForce(Vector3 force) { if (!isKinematic) velocity += transform.rotation * force * (Time.deltaTime / mass); }

        /// <summary>A torque in the body's own axes (degrees per second gained per unit of mass), for this frame.</summary>
        public void AddRelativeTorque(Vector3 torque) { if (!isKinematic) angularVelocity += transform.rotation * torque * (Time.deltaTime / mass); }

        internal void Advance(float deltaTime)
        {
            if (isKinematic) return;
            transform.position += velocity * deltaTime;
            if (angularVelocity != Vector3.zero)
                transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * deltaTime, angularVelocity) * transform.rotation;
        }
    }

    public static class Physics
    {
        static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        /// <summary>The project's layer collision settings: colliders of these two layers never touch.</summary>
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            if (ignore) { ignored.Add((layer1, layer2)); ignored.Add((layer2, layer1)); }
            else { ignored.Remove((layer1, layer2)); ignored.Remove((layer2, layer1)); }
        }

        internal static bool Ignored(int layer1, int layer2) { return ignored.Contains((layer1, layer2)); }

        internal static IEnumerable<Collider> All(int layerMask, QueryTriggerInteraction triggers)
        {
            foreach (GameObject g in GameObject.all.ToArray())
            {
                if (((1 << g.layer) & layerMask) == 0 || !g.activeInHierarchy) continue;
                foreach (Collider c in g.GetComponents<Collider>())
                    if (c.Live && !(c.isTrigger && triggers == QueryTriggerInteraction.Ignore)) yield return c;
            }
        }

        internal static IEnumerable<Collider> Solids() { return All(~0, QueryTriggerInteraction.Ignore); }

        internal static bool Overlaps(Bounds a, Bounds b)
        {
            return a.min.x < b.max.x && a.max.x > b.min.x && a.min.y < b.max.y && a.max.y > b.min.y && a.min.z < b.max.z && a.max.z > b.min.z;
        }

        /// <summary>Where the ray enters the box, as a distance along it, or -1.</summary>
        static float Enter(Vector3 o, Vector3 d, Bounds b, out Vector3 normal)
        {
            float tmin = 0, tmax = float.MaxValue;
            normal = Vector3.zero;
            Vector3 lo = b.min, hi = b.max;
            for (int i = 0; i < 3; i++)
            {
                float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z;
                float l = i == 0 ? lo.x : i == 1 ? lo.y : lo.z, h = i == 0 ? hi.x : i == 1 ? hi.y : hi.z;
                if (Math.Abs(di) < 1E-8f) { if (oi < l || oi > h) return -1; continue; }
                float t1 = (l - oi) / di, t2 = (h - oi) / di, sign = -1;
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; sign = 1; }
                if (t1 > tmin)
                {
                    tmin = t1;
                    normal = new Vector3(i == 0 ? sign : 0, i == 1 ? sign : 0, i == 2 ? sign : 0);
                }
                tmax = Math.Min(tmax, t2);
                if (tmin > tmax) return -1;
            }
            return tmin;
        }

        static RaycastHit[] Cast(Vector3 origin, Vector3 direction, Vector3 halfExtents, float maxDistance, int layerMask, QueryTriggerInteraction triggers)
        {
            Vector3 d = direction.normalized;
            var hits = new List<RaycastHit>();
            foreach (Collider c in All(layerMask, triggers))
            {
                Bounds box = c.bounds, b = box;
                b.size += halfExtents * 2;
                float t = Enter(origin, d, b, out Vector3 normal);
                // A ray that starts inside a box enters it at distance 0 with a zero normal, so
                // that collider counts as hit; Unity's Raycast does not report colliders that
                // contain its origin.
                if (t < 0 || t > maxDistance) continue;
                // The point of contact lies on the collider, nearest to where the cast shape's centre stops.
                Vector3 at = origin + d * t;
                Vector3 point = new Vector3(Mathf.Clamp(at.x, box.min.x, box.max.x), Mathf.Clamp(at.y, box.min.y, box.max.y), Mathf.Clamp(at.z, box.min.z, box.max.z));
                hits.Add(new RaycastHit { collider = c, distance = t, point = point, normal = normal });
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        static bool First(RaycastHit[] hits, out RaycastHit hitInfo)
        {
            hitInfo = hits.Length > 0 ? hits[0] : default(RaycastHit);
            return hits.Length > 0;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return First(Cast(ray.origin, ray.direction, Vector3.zero, maxDistance, layerMask, QueryTriggerInteraction.UseGlobal), out hitInfo);
        }

        public static bool Raycast(Ray ray, float maxDistance, int layerMask)
        {
            return Raycast(ray, out RaycastHit hit, maxDistance, layerMask);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(origin, direction, out hitInfo, maxDistance, ~(1 << 2));
        }

        public static bool BoxCast(Vector3 center, Vector3 halfExtents, Vector3 direction, out RaycastHit hitInfo, Quaternion orientation, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            // orientation is not used, so the cast box stays aligned with the world axes; Unity
            // turns the box by it.
            return First(Cast(center, direction, halfExtents, maxDistance, layerMask, queryTriggerInteraction), out hitInfo);
        }

        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance, int layerMask)
        {
            return Cast(origin, direction, new Vector3(radius, radius, radius), maxDistance, layerMask, QueryTriggerInteraction.UseGlobal);
        }

        /// <summary>Colliders whose box comes within radius of position.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            var found = new List<Collider>();
            foreach (Collider c in All(layerMask, QueryTriggerInteraction.UseGlobal))
            {
                Bounds b = c.bounds;
                Vector3 lo = b.min, hi = b.max;
                var nearest = new Vector3(Mathf.Clamp(position.x, lo.x, hi.x), Mathf.Clamp(position.y, lo.y, hi.y), Mathf.Clamp(position.z, lo.z, hi.z));
                if (Vector3.Distance(nearest, position) <= radius) found.Add(c);
            }
            return found.ToArray();
        }
    }

    public class Terrain : Component
    {
        /// <summary>
        /// SampleHeight gives this value at every point and ignores its argument, where Unity reads
        /// the terrain's heightmap at that position.
        /// </summary>
        public float height;

        /// <summary>A flat terrain: its height above its own position.</summary>
        public float SampleHeight(Vector3 worldPosition) { return height; }
    }
}
