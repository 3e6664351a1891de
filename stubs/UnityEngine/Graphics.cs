// Stand-in for Unity's rendering types. Nothing is drawn: colours, materials, lights, the camera's projection and
// the render settings keep their values for the scripts to read back.
namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1) { }

        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color blue { get { return new Color(0, 0, 1, 1); } }

        public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
    }

    public class Material : Object
    {
        readonly System.Collections.Generic.Dictionary<string, Color> colors = new System.Collections.Generic.Dictionary<string, Color>();

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

        public Color GetColor(string name) { return colors.TryGetValue(name, out Color c) ? c : Color.white; }
        public void SetColor(string name, Color value) { colors[name] = value; }
    }

    public class Mesh : Object { }
    public class Sprite : Object { }

    public class Renderer : Component
    {
        Material[] mats = { new Material() };
        public bool enabled = true;

        public Material material { get { return mats[0]; } set { mats[0] = value; } }
        public Material[] materials { get { return mats; } set { mats = value; } }
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
        /// <summary>Whether an enabled camera saw its centre at the last frame's end.</summary>
        public bool isVisible { get; internal set; }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class Light : Behaviour
    {
        public float intensity = 1;
        public float range = 10;
        public Color color = Color.white;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public enum FogMode { Linear = 1, Exponential, ExponentialSquared }

    public static class RenderSettings
    {
        public static Color ambientLight;
        public static float ambientIntensity = 1;
        public static Material skybox;
        public static bool fog;
        public static Color fogColor;
        public static float fogDensity;
        public static float fogEndDistance = 300;
        public static FogMode fogMode = FogMode.ExponentialSquared;
    }

    /// <summary>Draws nothing: there is no editor view.</summary>
    public static class Gizmos
    {
        public static Color color;
        public static Matrix4x4 matrix;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
    }

    /// <summary>A perspective camera with its field of view, looking down its forward axis.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>The ray from the camera through that pixel of the screen.</summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float tan = Mathf.Sin(fieldOfView * 0.5f * Mathf.Deg2Rad) / Mathf.Cos(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float aspect = (float)Screen.width / Screen.height;
            float x = (pos.x / Screen.width * 2 - 1) * tan * aspect, y = (pos.y / Screen.height * 2 - 1) * tan;
            return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
        }

        /// <summary>The world point at that pixel, pos.z in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Ray r = ScreenPointToRay(position);
            return r.origin + r.direction * (position.z / Vector3.Dot(r.direction, transform.forward));
        }

        /// <summary>Whether the point is in front of the camera and inside its field of view.</summary>
        internal bool Sees(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float tan = Mathf.Sin(fieldOfView * 0.5f * Mathf.Deg2Rad) / Mathf.Cos(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return v.z > 0 && System.Math.Abs(v.y) <= v.z * tan && System.Math.Abs(v.x) <= v.z * tan * Screen.width / Screen.height;
        }
    }
}
