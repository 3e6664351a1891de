/*
 * Relays a bullet hit and its owner to iChara's charaBase.
 */
using UnityEngine;

public class atariHantei:MonoBehaviour{
    public IChara iChara;

    public void hit(bullet bullet,GameObject owner){
        iChara.charaBase.hit(bullet,owner);
    }
}
