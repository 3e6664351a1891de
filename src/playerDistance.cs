/*
 * Holds a game type, a character transform and a move flag; Start does nothing.
 */
using UnityEngine;




public class playerDistance : MonoBehaviour
{
    public gameType gameType;
    public Transform chara;
    public bool moveFlg;

    public void Start()
    {
        
    }

    
}
