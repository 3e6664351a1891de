using UnityEngine;

/// <summary>
/// Shows the game over: its panel, and gameOverMode, which shows the cursor.
/// </summary>
public class gameOverManager : MonoBehaviour
{
    public mainManager mainManager;
    public GameObject gameOverPanel;

    public void play()
    {
        gameOverPanel.SetActive(true);
        mainManager.setGameMode(gameMode.gameOverMode);
    }
}
