/*
 * Base GUI manager whose update hooks do nothing unless overridden; getSpotLightBar returns the
 * assigned bar.
 */
using UnityEngine;

public class guiManager : MonoBehaviour
{
	public spotLightBar spotlightBar;

    public virtual void updateHp(float hp,float hpMax)
    {

    }

	public virtual void setPickupItemSuu(int itemSuu)
	{

	}

    public virtual spotLightBar getSpotLightBar(){
        return spotlightBar;//そのまま返す
    }
}
