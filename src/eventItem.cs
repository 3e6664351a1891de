using UnityEngine;


public class eventItem : eventbase
{
    public IPlayerChara iPlayerChara;
    public itemListManager itemListManager;
    public message message;

    public string keyItemName;
    public IPickupItemGui iPickupItemGui;
    /// <summary>
    /// Only key items are handled; item and money pickups fall through and do nothing.
    /// </summary>
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        if (eventListInfo.pickupType == PickupType.item)
        {
        } else if (eventListInfo.pickupType == PickupType.money)
        {
        } else if (eventListInfo.pickupType == PickupType.keyItem) {
            iPlayerChara.iItemManager.setItem(itemListManager.getItem(eventListInfo.itemName));
            message.setMessageText(eventListInfo.itemName);

            // The pickup GUI shows a count only for the one key item named in keyItemName.
            if( keyItemName == eventListInfo.itemName) {
                iPickupItemGui.setPickupItem(iPlayerChara.iItemManager.getItemSuu(eventListInfo.itemName));
            }
        }
        return 0;

    }
}
