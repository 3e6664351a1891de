/*
 * Holds a coin count that starts at 10, with a plain getter and setter.
 */
using UnityEngine;

public class AggregateCoin : MonoBehaviour
{
    public int coin = 10;

    public int getCoin()
    {
        return coin;
    }
    public void setCoin(int suu)
    {
        coin = suu;
    }

}
