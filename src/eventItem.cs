using UnityEngine;


public class eventItem : eventbase
{
    public IPlayerChara iPlayerChara;
    public itemListManager itemListManager;
    public message message;

    public string keyItemName;
    public IPickupItemGui iPickupItemGui;
    /// <summary>
    /// An item pickup adds itemSuu of the named item to the player's items, a money pickup adds
    /// money to the coins, and a key item is added, announced and counted.
    /// </summary>
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        if (eventListInfo.pickupType == PickupType.item)
        {
            for (int i = 0; i < eventListInfo.itemSuu; i++)
            {
                iPlayerChara.iItemManager.setItem(itemListManager.getItem(eventListInfo.itemName));
            }
        } else if (eventListInfo.pickupType == PickupType.money)
        {
            iPlayerChara.addMoney(eventListInfo.money);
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
