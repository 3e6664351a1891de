/*
 * Three options whose underlying values are zero, one and two.
 */
namespace Exploder
{
    public enum DeactivateOptions
    {
        Never, OutsideOfCamera, Timeout
    }
}
