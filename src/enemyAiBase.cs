/*
 * Per-tick decision core for an enemy. ai() returns an action string after checking damage, then a
 * pending predicted dodge, then optionally refreshing the target from the search manager and
 * asking the state selector for the current state, whose actionAi produces the action. yosoku
 * queues the dodge that ai() consumes, and setAttackDistance pushes an attack range into the
 * selector's states. enemyAiBase1 follows the same flow, except that its dodge check ignores
 * yosokuPlaying, its ini calls the current state without a check, and its setAttackDistance
 * handles only selectAiState.
 */
using UnityEngine;
using UnityEngine.AI;
public class enemyAiBase : MonoBehaviour {
    public iSelectAiState iSelectAiState;
    public IChara iChara;
    public bool serchRock;
    public searchManager searchManager;
    public IModelManager iModelManager;
    public  weaponManager weaponManager;
    public selectAiTargetDistance selectAiTargetDistance;

    [SerializeField]
    private GameObject Target;

    /// <summary>
    /// A plain wrapper over the serialized field, so the Inspector shows the current target.
    /// </summary>
    public GameObject target
    {
        get
        {
            return this.Target;
        }
        set
        {
            this.Target = value;
        }
    }

    [SerializeField]
    private string Action;

    public string action
    {
        get
        {
            return this.Action;
        }
        set
        {
            this.Action = value;
        }
    }


    /// <summary>
    /// Replaced on every ai() call that gets past the damage and dodge checks, with whatever the
    /// selector returns for the current target.
    /// </summary>
    public aiStateBase currentStateType;

    public bool yosokuPlaying;
    public bool yosokuKaihiFlg;
    public string kaihiDirection;
    public bool searchFlg;
    public int moveRandomMax = 2;

    /// <summary>
    /// Initialises the current state only if one is assigned.
    /// </summary>
    public void ini() {

        if (currentStateType)
        {
                currentStateType.ini();
        }
    }

    public void setRock(bool onOff)
    {
            this.serchRock = onOff;
    }
    public void setyosokuKaihiFlg(bool onOff)
    {
        this.yosokuKaihiFlg = onOff;
    }

    public string ai()
    {
        // Cleared first so that each return path sets the action for this tick alone.
        action = string.Empty;

        //攻撃不可能
        if (iChara.charaBase.damageFlg)
        {
            action = "taiki";
            return action;
        }
        //回避予測
        if (yosokuPlaying && yosokuKaihiFlg)
        {
            setyosokuKaihiFlg(false);
            action = kaihiDirection;
            return action;
        }
        //ターゲット設ざš
        if (searchFlg) target = searchTarget();
        //ステート設ざš
        currentStateType = iSelectAiState.exe(target);
        //アクション設ざš
        action = currentStateType.actionAi();
        return action;
    }

    /// <summary>
    /// Mirrors the search manager's current object, writing null when it has none, and also stores
    /// the result in target.
    /// </summary>
    public GameObject searchTarget()
    {
        if (this.searchManager.searchObj)
            target = this.searchManager.searchObj;
        else
            target = null;

        return target;
    }
    
    //予測関数
    public void yosoku(GameObject yosoku)
    {
        //====================予測　OK.!=====================
        var obj = yosoku.gameObject.transform.position - transform.position;
        var ai = transform.position;
        ai.y = 0;
        obj.y = transform.position.y;
        Vector3 objDir = Vector3.Normalize(obj);

        // The sign of the dot product with the enemy's right axis picks the side: an object to the
        // right gives a positive value and "kaihi_right", one to the left gives "kaihi_left";
        // dividing by 3.14 keeps the sign. At exactly zero the previous kaihiDirection is kept.
        var dot = Vector3.Dot(transform.right, objDir);
        var side = ((dot / 3.14f));
        if (side > 0)
        {
            kaihiDirection = "kaihi_right";
        }
        else if (side < 0)
        {
            kaihiDirection = "kaihi_left";
        }
        else if (side == 0) { }

        // The dodge is queued even when the direction was left unchanged.
        setyosokuKaihiFlg(true);
    }

    /// <summary>
    /// Sets the same attack range for the selector's states: normal and battle for a selectAiState,
    /// its one state for a selectAiState2.
    /// </summary>
    public void setAttackDistance(float longDistance)
    {
        // The else branch assumes the selector is a selectAiState2.
        var selectAiState = iSelectAiState.selectAiStateBase as selectAiState;
        if (selectAiState)
        {
            selectAiState.normalAi.attackDis = longDistance;
            selectAiState.battleAi.attackDis = longDistance;
        }
        else
        {
            (iSelectAiState.selectAiStateBase as selectAiState2).normalAi.attackDis = longDistance;
        }
    }
}

/// <summary>
/// Same decision flow as enemyAiBase, with the same fields apart from yosokuPlaying.
/// </summary>
public class enemyAiBase1 : MonoBehaviour
{
    public iSelectAiState iSelectAiState;
    public IChara iChara;
    public bool serchRock;
    public searchManager searchManager;
    public IModelManager iModelManager;
    public weaponManager weaponManager;
    public selectAiTargetDistance selectAiTargetDistance;

    [SerializeField]
    private GameObject Target;

    public GameObject target
    {
        get
        {
            return this.Target;
        }
        set
        {
            this.Target = value;
        }
    }

    [SerializeField]
    private string Action;

    public string action
    {
        get
        {
            return this.Action;
        }
        set
        {
            this.Action = value;
        }
    }


    public aiStateBase currentStateType;

    public bool yosokuKaihiFlg;
    public string kaihiDirection;
    public bool searchFlg;
    public int moveRandomMax = 2;

    /// <summary>
    /// Calls the current state directly, so currentStateType must be assigned before ini runs.
    /// </summary>
    public void ini()
    {
        currentStateType.ini();
    }
    public void setRock(bool onOff)
    {
        this.serchRock = onOff;
    }
    public void setyosokuKaihiFlg(bool onOff)
    {
        this.yosokuKaihiFlg = onOff;
    }

    public string ai()
    {
        action = string.Empty;

        //攻撃不可能
        if (iChara.charaBase.damageFlg)
        {
            action = "taiki";
            return action;
        }
        //回避予測
        if (yosokuKaihiFlg)
        {
            setyosokuKaihiFlg(false);
            action = kaihiDirection;
            return action;
        }
        //ターゲット設ざš
        if (searchFlg) target = searchTarget();
        //ステート設ざš
        currentStateType = iSelectAiState.exe(target);
        //アクション設ざš
        action = currentStateType.actionAi();
        return action;
    }

    public GameObject searchTarget()
    {
        if (this.searchManager.searchObj)
            target = this.searchManager.searchObj;
        else
            target = null;

        return target;
    }

    //予測関数
    public void yosoku(GameObject yosoku)
    {
        //====================予測　OK.!=====================
        var obj = yosoku.gameObject.transform.position - transform.position;
        var ai = transform.position;
        ai.y = 0;
        obj.y = transform.position.y;
        Vector3 objDir = Vector3.Normalize(obj);

        var dot = Vector3.Dot(transform.right, objDir);
        var side = ((dot / 3.14f));
        if (side > 0)
        {
            kaihiDirection = "kaihi_right";
        }
        else if (side < 0)
        {
            kaihiDirection = "kaihi_left";
        }
        else if (side == 0) { }

        setyosokuKaihiFlg(true);
    }

    /// <summary>
    /// Assumes the selector is a selectAiState and sets the same range on its normal and battle
    /// states.
    /// </summary>
    public void setAttackDistance(float longDistance)
    {
        var selectAiState = iSelectAiState.selectAiStateBase as selectAiState;
        selectAiState.normalAi.attackDis = longDistance;
        selectAiState.battleAi.attackDis = longDistance;
    }
}
