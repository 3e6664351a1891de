/*
 * Four target categories; None is last, so its underlying value is 3.
 */
namespace Exploder.Demo
{
    public enum TargetType
    {
        DestroyableObject, UseObject, Default, None
    }
}
