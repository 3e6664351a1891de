/*
 * Returns a random x/z offset with y 0 inside a square of side randomMax; randomMax 10 gives -5 to
 * 5.
 */
using UnityEngine;

public class randomPos : MonoBehaviour
{
    #region インスタンス変数
    public float randomMax;
    #endregion インスタンス変数
    #region メソッド
    public Vector3 posExe(){
        return new Vector3(Random.Range(0,randomMax)-randomMax/2,0,Random.Range(0,randomMax)-randomMax/2);
    }
    #endregion メソッド
}
