/*
 * Picks which action manager implementation this object uses. An index from playerMode selects a
 * prefab in actinManagerPackageList. That prefab's ActionManagerBase is passed to
 * copySelectComponent2 for this object, and IActionManager is pointed at the component found here.
 */
using System.Collections.Generic;
using UnityEngine;

public class actionManagerBoot : bootBase
{
    public List<GameObject> actinManagerPackageList;
    public int bootBangou;
    public playerMode playerMode;

    public override void bootStart()
    {
        // Without a playerMode, the inspector value of bootBangou is used, so it must be a valid
        // index into the list.
        if (playerMode)
        {
            bootBangou = playerMode.getActionManagerBootBangou();
        }
        Component component = actinManagerPackageList[bootBangou].GetComponent<ActionManagerBase>();
        copySelectComponent2(component, gameObject);

        GetComponent<IActionManager>().actionManager = GetComponent<ActionManagerBase>();
    }
}
