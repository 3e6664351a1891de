/*
 * Forwards a pickup count to a PickupItemGuiBase; both methods make the same call, so either name
 * updates the display.
 */
using UnityEngine;

public class IPickupItemGui : MonoBehaviour
{
	public PickupItemGuiBase pickupItemGui;

    public void setPickupItemSuu(int suu)
    {
        pickupItemGui.setPickupItem(suu);
    }

    public void setPickupItem(int suu)
    {
        pickupItemGui.setPickupItem(suu);
    }
}
