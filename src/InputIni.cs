/*
 * Resets auto-fire on the sibling inputPlayer, then stops input on the character's input manager.
 */
using UnityEngine;

public class InputIni : MonoBehaviour
{
    public void ini()
    {
        GetComponent<inputPlayer>().autoFireIni();
        GetComponent<IChara>().iInputManager.setStopFlg(true);
    }
}
