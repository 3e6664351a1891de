/*
 * Shared base for spawners: it holds the live count spawnSuu, backed by a serialized field, the
 * cap spawnSuuMax and an ISpawnManager; revival and deleteSpawnPos are overridable hooks that do
 * nothing here.
 */
using UnityEngine;

public class spawnBase : MonoBehaviour
{

    #region フィールド
    [SerializeField]
    private int SpawnSuu;
    #endregion フィールド



    #region プロパティ
    public int spawnSuu
    {
        get { return SpawnSuu; } set { SpawnSuu = value; }
    }
    #endregion プロパティ

    #region インスタンス変数

    public ISpawnManager iSpawnManager;
    public int spawnSuuMax;
    #endregion インスタンス変数

    public virtual void revival(baseObject a)
    {

    }
    #region メソッド
    public virtual void deleteSpawnPos(Transform a) { }

    #region ゲームループ
    private void Awake()
    {
        // Falls back to an active object named spawnManager, which must exist and carry
        // ISpawnManager.
        if (iSpawnManager == null)
        {
            iSpawnManager = GameObject.Find("spawnManager").GetComponent<ISpawnManager>();
        }

    }
    #endregion ゲームループ
    #endregion メソッド


}
