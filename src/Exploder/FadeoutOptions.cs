/*
 * Three options; None comes first, so it is the default zero value.
 */
namespace Exploder
{
    public enum FadeoutOptions
    {
        None, FadeoutAlpha, ScaleDown
    }
}
