/*
 * Hides the cursor, then counts time down in unscaled seconds, so timeScale has no effect. At zero
 * it shows titleObj, starts the title music, shows the cursor and deactivates its own object,
 * which ends Update.
 */
using UnityEngine;

public class gameTitle1 : MonoBehaviour {

    public float time;
    public GameObject titleObj;
    public titleSoundManager soundManager;

    public titleMouseCursor mouseCursor;

    private void Start()
    {
        mouseCursor.cursorVisibleOnOff(false);
    }

    private void Update()
    {
        time -= Time.unscaledDeltaTime;
        if (time <= 0)
        {
            titleObj.SetActive(true);
            this.gameObject.SetActive(false);
            soundManager.startTitleBgm();
            mouseCursor.cursorVisibleOnOff(true);
        }
    }
}
