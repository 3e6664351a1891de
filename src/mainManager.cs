using UnityEngine;
using UnityEngine.SceneManagement;


public class mainManager : MonoBehaviour
{
    public gameMode gameMode;

    public bool gameSystemFlg;

    /// <summary>
    /// リストマネージャー一覧　これを使ってアイテムの値取得したり、敵の値を取得したりする。
    /// </summary>
    public IListManager iListManager;

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<mouseCursor>().cursorVisibleOnOff(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Takes an int, so only whole scales: 0 pauses and 1 is normal speed.
    /// </summary>
    public void timeScaleSet(int suu)
    {
        Time.timeScale = suu;
    }

    /// <summary>
    /// actionMode hides and locks the cursor, while menuMode and gameOverMode show it. levelUpMode
    /// and clickGame leave the cursor as it was.
    /// </summary>
    public void setGameMode(gameMode gameMode)
    {
        this.gameMode = gameMode;
        if (gameMode == global::gameMode.actionMode)
        {
            GetComponent<mouseCursor>().cursorVisibleOnOff(false);
        }
        else if (gameMode == global::gameMode.menuMode || gameMode == global::gameMode.gameOverMode)
        {
            GetComponent<mouseCursor>().cursorVisibleOnOff(true);

        }
        else if (gameMode == global::gameMode.clickGame)
        {
        }
    }

    /// <summary>
    /// Back to actionMode, and the player's revival starts (it resets the player after its time).
    /// </summary>
    public void revivalPlayer(bool levelini)//レベル初期化フラグ
    {
        setGameMode(global::gameMode.actionMode);
        GameObject.Find("player").GetComponentInChildren<IActionRevival>().exe(levelini);
    }

    public void reTry_LoadScene()
    {
        // Reloads the scene at build index 0.
        SceneManager.LoadScene(0);
    }
    #region シミュレーション

    public void simulationList_setMap(GameObject b) { 
    
    }
    #endregion

}
