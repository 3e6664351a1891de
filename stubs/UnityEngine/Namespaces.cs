// Stand-in for Unity's namespaces that src imports and takes nothing from; each holds one marker so that the
// imports resolve.
namespace UnityEngine.Assertions { internal static class Marker { } }
namespace UnityEngine.Rendering { internal static class Marker { } }
namespace UnityEngine.Animations { internal static class Marker { } }
namespace UnityEngine.EventSystems { internal static class Marker { } }
