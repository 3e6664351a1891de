/*
 * Scene-loading step. eventExe stores the event's build index and tries loadLevelPlay, which
 * starts LoadSceneAsync once CanStreamedLevelBeLoaded allows it and returns true. update retries
 * the same index each frame, returning 1 until the load starts.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class loadLevel : eventbase
{
    private int nextLevel = 0;//ステージ
    override public int update(eventListInfo eventListInfo)
    {
        int result = 1;
        if (loadLevelPlay(nextLevel))
        {
            result = 0;
        }
        return result;
    }

    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        nextLevel = eventListInfo.loadLevel;
        int result = 1;
        if (loadLevelPlay(nextLevel))
        {
            result = 0;
        }
        return result;
    }

    public void loadLevelExe(int loadLevel)
    {
        Debug.Log("loadが時間を掛けて読み込まれた");
        SceneManager.LoadSceneAsync(loadLevel);
    }

    public bool loadLevelPlay(int loadLevel)
    {
        if (Application.CanStreamedLevelBeLoaded(loadLevel))
        {//指定したレベルが読み込めるかどうか
            loadLevelExe(loadLevel);
            return true;
        }
        // Progress is a 0..1 fraction, so 0.5 is logged as 50%.
        Debug.Log(Application.GetStreamProgressForLevel(loadLevel) * 100 + "%");

        return false;
    }
}
