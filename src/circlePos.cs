using UnityEngine;

/// <summary>
/// ポジションを円状にして重複しないようにする
/// </summary>
public class circlePos : MonoBehaviour
{
    public float radius;

    /// <summary>
    /// スポーンの情報を戻す
    /// </summary>
    public Vector3 circlePosExe(int bangou, int allSuu)
    {
        //一周を分割した角度
        float dic = 360f / allSuu * bangou;

        //それぞれの角度に対して、forward = Zに進行方向を取り、半径radiusで進行方向に円状にpositionを作る
        return (Quaternion.AngleAxis(dic, transform.up) * transform.forward * radius);
    }
}
