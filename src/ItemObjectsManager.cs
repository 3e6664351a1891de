/*
 * Empty component with no fields or methods; IItemObjectsManger keeps a reference to one.
 */
using UnityEngine;

public class ItemObjectsManager : MonoBehaviour
{

}
