// Stand-in for the Gaia asset's ResourceProtoDNA: the data of a terrain resource prototype, which src only holds.
namespace Gaia
{
    [System.Serializable]
    public class ResourceProtoDNA { }
}
