using UnityEngine;

/// <summary>
/// Forwards calls to its listManager, which must be assigned.
/// </summary>
public class IListManager : MonoBehaviour
{
    public ListManager listManager;

    public bulletList getBulletList()
    {
        return listManager.bulletList;
    }
}
