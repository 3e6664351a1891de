/*
 * Item whose exe adds hpKaifuku to the character's HP through addHp.
 */
using UnityEngine;

public class itemDougu : MonoBehaviour
{
    public int hpKaifuku;

    public bool exe(GameObject chara) {

        return chara.GetComponent<IPlayerChara>().iStatus.addHp(hpKaifuku);

    }

}
