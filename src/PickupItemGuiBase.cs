/*
 * Base for pickup-count displays; setPickupItem does nothing unless overridden.
 */
using UnityEngine;

public class PickupItemGuiBase : MonoBehaviour
{
    public virtual void setPickupItem(int suu)
    {
        
    }
}
