using UnityEngine;

public class navMeshAgentTest : MonoBehaviour {
    public Transform goal;
    // Use this for initialization
    void Start() {
        // NavMeshAgent 型の変数を宣言
        UnityEngine.AI.NavMeshAgent agent;
        // Player ゲームオブジェクトの NavMeshAgent コンポーネントを取得
        agent = this.GetComponent<UnityEngine.AI.NavMeshAgent>();
        // 移動先の位置情報を Goal ゲームオブジェクトの位置情報を代入
        agent.destination = goal.position;
    }
}
