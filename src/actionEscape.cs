/*
 * Runs a character's flight. The first escape call after ini creates or reuses an escape cube,
 * disables the model's hit box, sets searchPriority's kyouseiTarget to the cube and starts a jump.
 * Each call then runs the character forward at moveSpeed with the run animation. A timer starting
 * at 5 seconds drops on each call; once it expires, the character leaves its spawner's count and
 * its parent is deactivated. ini restores the hit box, target, flag and timer for the next use.
 */
using UnityEngine;

public class actionEscape : ActionBase
{
    public IActionEscape actionEscapeI;
    public GameObject escapeCube;
    public GameObject escapeCubeObj;
    public GameObject searchPriority;
    IModelManager IModelManager;
    IActionJump actionJumpI;
    Vector3 direction;
    public float escapeTime=5;
    GameObject modelinfo;
    public float moveSpeed;
    public bool escapeStartFlg;

    /// <summary>
    /// References are cached from actionEscapeI, which must be set before Awake runs.
    /// </summary>
    public void Awake()
    {
        iChara = actionEscapeI.iActionManager.IChara;
        this.IModelManager = actionEscapeI.iActionManager.IChara.iModelManager;
        actionJumpI = actionEscapeI.iActionManager.IChara.iActionManager.getIActionJump();
    }
    public void ini()
    {
        // The timer is reset to 5 seconds regardless of the value set in the inspector.
        escapeTime = 5;
        this.searchPriority.GetComponent<kyouseiTarget>().setTarget(null);
        if (this.IModelManager.getCurrentModel().GetComponent<modelInfo>().atariHantei)
        {
            this.IModelManager.getCurrentModel().GetComponent<modelInfo>().atariHantei.GetComponent<BoxCollider>().enabled = true;
        }
        escapeStartFlg = false;
        if (escapeCubeObj)
        {
            escapeCubeObj.gameObject.SetActive(false);
        }
    }
    public bool escape()
    {
        if (!escapeStartFlg)
        {
            escapeStart();
        }
        // Y is dropped so the run stays flat; e.g. forward (0.6, 0.8, 0) becomes (0.6, 0, 0),
        // normalized to (1, 0, 0).
        direction = new Vector3(iChara.transform.forward.x, 0, iChara.transform.forward.z);
        moveExe(direction.normalized);
        return true;
    }
    /// <summary>
    /// 逃げるターゲットを指定
    /// ジャンプをさせる
    /// </summary>
    public void escapeStart()
    {
        escapeStartFlg = true;
        if (this.IModelManager.getCurrentModel().GetComponent<modelInfo>().atariHantei)
        {
            this.IModelManager.getCurrentModel().GetComponent<modelInfo>().atariHantei.GetComponent<BoxCollider>().enabled = false;
        }
        // The cube is created once and kept; later starts only move it back to the character.
        if (escapeCubeObj == null)
        {
            escapeCubeObj = Instantiate(this.escapeCube, this.transform.position, this.transform.rotation);
            escapeCubeObj.transform.SetParent(iChara.transform.parent);
            // The cube's player is found by the object name "player".
            escapeCubeObj.GetComponent<escapeCube>().player = GameObject.Find("player");
        }
        escapeCubeObj.GetComponent<escapeCube>().ini(this.transform.position);
        this.searchPriority.GetComponent<kyouseiTarget>().setTarget(escapeCubeObj);
        actionJumpI.actionJump.ini();
    }
    public void moveExe(Vector3 direction)
    {
        // The timer drops once per escape call; at 60 calls a second, 5 seconds lasts about 300
        // calls.
        escapeTime -= Time.deltaTime;
        if (escapeTime <= 0)
        {
            if (iChara.charaBase.spawnBase)
            {
                iChara.charaBase.spawnBase.spawnSuu -= 1;
            }
            // The nav agent is switched off before the parent object is deactivated.
            iChara.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            iChara.transform.parent.gameObject.SetActive(false);
        }
        modelinfo = this.IModelManager.getCurrentModel().gameObject;
        if (modelinfo != null)
        {
            if (modelinfo.GetComponent<animatorBase>())
            {
                modelinfo.GetComponent<animatorBase>().aniMove("run", 0.1f);
            }
        }
        iChara.iCharaControl.setSpeed(this.moveSpeed);
        iChara.iCharaControl.setMoveDirection(direction);
    }
}
