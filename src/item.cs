/*
 * Marks a GameObject as an item and stores its itemType.
 */
using UnityEngine;

public class item : MonoBehaviour
{
    public itemType itemType;
}
