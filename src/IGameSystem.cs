/*
 * Forwards money reads and writes to the assigned AggregateCoin's coin value.
 */
using UnityEngine;

public class IGameSystem : MonoBehaviour
{
    public AggregateCoin AggregateCoin;

    public int getMoney()
    {
        return AggregateCoin.getCoin();
    }

    public void setMoney(int suu)
    {
        AggregateCoin.setCoin(suu);
    }


}
