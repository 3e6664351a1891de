/*
 * Holds a reference to an ItemObjectsManager component, exposed in the Inspector.
 */
using UnityEngine;

public class IItemObjectsManger : MonoBehaviour
{
    public ItemObjectsManager itemObjectsManager;
}
