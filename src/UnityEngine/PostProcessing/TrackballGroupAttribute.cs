/*
 * Marker property attribute with no fields; only its presence carries meaning.
 */
namespace UnityEngine.PostProcessing
{
    public sealed class TrackballGroupAttribute : PropertyAttribute
    {
    }
}
