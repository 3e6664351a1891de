using UnityEngine;

public class SpawnManager : MonoBehaviour
{
    #region インスタンス変数
    public IProjectDataSpawn iprojectDataSpwn;
    public ExeSpawn exeSpawn;
    public ExeSpawn2 exeSpawn2;
    public GameObject charaObj;
    public GameObject trapObj;
    #endregion インスタンス変数
    #region メソッド
    /// <summary>
    /// The stage's objects are placed when the stage starts.
    /// </summary>
    private void Start()
    {
        if (iprojectDataSpwn)
        {
            iprojectDataSpwn.exeProjectDataSpawn();
        }
    }
    #endregion メソッド

}
