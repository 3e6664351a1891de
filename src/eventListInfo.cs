/*
 * A serializable record holding every setting an event step can read. The event steps shown read
 * only the fields for their own kind, such as pickupType and itemSuu for pickups, kyouseiMoveType
 * and kyouseiMovePos for forced moves, or soundType and audioClip for sound. The constructor sets
 * just name and eventSyuruiIndex, and all other fields keep their defaults or inspector values.
 */
using UnityEngine;


public enum textureAnimObjType
{
    口パク, 点滅, 点滅口パク
}

public enum rotationType
{
    Y, X, Z
}
[System.Serializable]
public class eventListInfo
{
    public string name;
    public int eventSyuruiIndex;

    public bool ignore;
    public bool eventTobasu;

    #region Serifu
    public string text;
    public GameObject textMesh;
    public string textMeshText;
    #endregion

    #region gotoEventGroup
    public gotoType gotoType;
    public int goto1;
    public int goto2;
    public int gotoEventBangou;

    public int gotoPlayerHp;
    public string gotoJumpItem;

    public GameObject gotoPlayerKeiro;
    #endregion

    #region Sentaku
    public int currentSentaku;
    public int eventswitchSyokiBangou;
    #endregion

    #region MapCameraType
    public GameObject mapCamera;
    public cameraRotationType cameraMuki;
    /// <summary>
    /// Read by fadeInOut: fadeIn and fadeOut animate the alpha, while alpha0 and alpha1 set it at
    /// once.
    /// </summary>
    public alphaType alphaType;
    #endregion

    #region Camera

    public GameObject kaiwaPoint;
    public GameObject cameraPos;
    public float cameraSpeed;
    public Vector3 pos;
    /// <summary>
    /// These defaults come from field initializers; a serialized instance takes whatever values the
    /// inspector stored.
    /// </summary>
    public float zoomDistance = 0.1f;
    public float zoomRotation = 0.15f;
    public float rotationSpeed = 200;
    #endregion

    #region ObjectRotation
    public GameObject gameObj;
    public objectRotationType objectMuki;
    public GameObject mukiObj;
    public Vector3 mukiRotation;
    public Quaternion endRotation;
    #endregion

    #region ModelManager
    public IModelManager iModelManager;
    public ModelManagerType modelManagerType;
    #endregion

    #region playerStatus
    /// <summary>
    /// Amount eventStatus passes to the player's addHp.
    /// </summary>
    public int playerStatusHp;
    public IChara damageObj;
    #endregion

    #region Kyouseijiten

    public int moveMode;
    public kyouseiMoveType kyouseiMoveType;
    /// <summary>
    /// Target whose world position the 強制移動Obj mode copies onto kyouseiObj.
    /// </summary>
    public Transform kyouseiMovePosObj;
    public GameObject kyouseiObj;
    /// <summary>
    /// When true, eventMove replaces kyouseiObj with the scene object named player before moving
    /// it.
    /// </summary>
    public bool playerObj;
    /// <summary>
    /// In eventMove's Local mode each frame steps direction * speed * deltaTime * 50, so a speed of
    /// 1 covers 50 units per second.
    /// </summary>
    public float kyouseiMoveSpeed;
    /// <summary>
    /// Offset added to kyouseiObj's current local position to get the Local-mode target.
    /// </summary>
    public Vector3 kyouseiMovePos;
    #endregion

    #region RevivalPoint
    public revivalPointManagerType revivalPointManagerType;
    #endregion

    #region closeUp
    public GameObject lookAtObj;
    #endregion

    #region stateChange

    /// <summary>
    /// eventPlayerState handles six of its values, each mapped to a command string for playerState.
    /// </summary>
    public stateStop stateChange;

    #endregion

    #region sound
    public AudioClip audioClip;
    /// <summary>
    /// Only the bgm sound type passes this volume on; the other sound types ignore it.
    /// </summary>
    public float soundVolum;
    public bool bgmStop;
    public bool bgm;

    public soundType soundType;

    /// <summary>
    /// Enabled by the audioSourceActive type, or handed to soundManager.playOneShot by the
    /// audioSource type.
    /// </summary>
    public AudioSource AudioSource;
    #endregion

    #region pickup

    public PickupType pickupType;
    public string itemName;
    /// <summary>
    /// Number of times eventItem adds the item for an item pickup; zero or a negative count adds
    /// none.
    /// </summary>
    public int itemSuu;
    public int money;
    #endregion

    #region LoadSence

    /// <summary>
    /// Build index that loadLevel waits on and then loads asynchronously.
    /// </summary>
    public int loadLevel;
    #endregion

    #region itemSyutokuty
    public itemSyutoku itemSyutoku;
    public bool itemModelDisplay;
    public int spriteSizeType;
    public Color itemSyutokuColor;
    #endregion

    #region MaterialSetting

    public materialSetType materialSetType;
    public Color materialColor;
    public GameObject materialObj;

    #endregion

    #region SkyBox
    public bool skyboxFlg;
    public Material skybox;
    public bool ambientColorFlg;
    public Color ambientColor;
    public Material material1;
    public Material material2;
    #endregion

    #region Texture
    /// <summary>
    /// eventTexture shows its image with sourceImage when true and hides it when false.
    /// </summary>
    public bool textureOnOff;
    public bool textureTimeFlg;
    public float textureTime;
    public textureAnimType textureAnim;
    public bool textureAnimEnd;
    public float alphaSpeed;
    #endregion

    #region TextureObj
    public Sprite sourceImage;
    public Vector3 imageScale;
    public Vector3 imagePos;
    #endregion

    #region EventFalgSet
    public int eventFlg;
    public int eventBangou;
    public bool eventGModelChangeFlg;
    public GameObject eventGroupManager;
    public int eventGModelChangeBangou;
    public int eventStageBangou;

    public int eventGLightChangeBangou;
    #endregion

    #region EventStopTimeSet
    /// <summary>
    /// Seconds eventStopEventTime waits, counted in unscaled time.
    /// </summary>
    public float eventStopTime;
    public bool cursorOnOff;
    #endregion

    #region EnemySpawn
    public GameObject spawnObj;
    public bool spawnDestroy;
    public float spawnDestroyTime;

    public enemySpawnManagerStateType enemySpawnManagerState;
    public enemySpawnManagerType enemySpawnManagerType;

    public GameObject spawnHouseOj;
    public bool battleTargetPlayer;
    public bool boxColliderFlg;
    public int spawnHouseSuu;
    public int currentHaitiBangou;
    public bool syokibangouSet;

    public bool PlayerDisFlg;

    public Transform spawnPerrent;
    #endregion

    public GameObject animationObj;
    public bool animationLoop;

    #region
    public GameObject switchObj;
    public int switchBangou;
    #endregion

    #region EventSwitch
    /// <summary>
    /// eventEventGroup hands this object's eventSwitch component to the eventGroup on its parent.
    /// </summary>
    public GameObject eventSwitch;
    public int eventSwitchBangou2;
    public bool eventSwitchOnOff;
    public bool eventOnOff;
    public int animationBangou;
    public string animationName;
    public bool animationSokkou;
    public bool sokuOwariOnOff;
    public bool eventGroupEnd;
    public bool eventSwitchEnd;
    public bool endDestroy;
    public int eventSwitchBangou;
    #endregion

    public timeType timeType;
    /// <summary>
    /// Value eventGameScale writes to Time.timeScale when timeType is timeScale.
    /// </summary>
    public float gameTime;

    public menuType menu;
    public GameObject gameMap;
    /// <summary>
    /// eventTimeLine activates this object and waits on its timeLineTest's playing flag.
    /// </summary>
    public GameObject activeObj;
    public Transform parrentObject;
    public bool activeOnOff;
    public GameObject instantiateObj;

    public gameMode gameMode;
    /// <summary>
    /// Passed as is to gameLevelControl.addMinLevel.
    /// </summary>
    public int addMinLevel;
    public GameObject exploderObj;
    public GameObject destroyObj;
    public float destroyTime;
    public GameObject startPositionObj;
    public int enemySuu;
    public int houtiGameEnmeySuu;
    public levelClearType levelClear;

    public Color lightColor;
    public float maxIntensity;
    public float intensitySpeed;
    public bool lightOnOff;
    public lightType lightType;
    public GameObject lightListObj;
    public string guiName;
    /// <summary>
    /// Enabled state eventSpotlightOnOff gives the light on attackSpotlight.
    /// </summary>
    public bool spotLightOnOff;
    public GameObject restartEventSwitchObj;
    #region clickGame
    public clickGameSitaType clickGameSitaType;
    public clickGameSitaType2 clickGameSitaType2;
    public GameObject clickGameGenzyouiji;
    public GameObject clickGameBotan;
    public bool linkBotanOya;
    public GameObject linkBotanObj;
    #endregion

    #region Atarihantei
    public GameObject atarihanteiObj;
    public bool atarihanteiOnOff;
    #endregion

    #region Rigidbody
    /// <summary>
    /// When true, eventRigidBody affects each direct child of rigidBodyObj instead of rigidBodyObj
    /// itself.
    /// </summary>
    public bool rigidBodyGroup;
    public GameObject rigidBodyObj;
    public GameObject charaGameObject;

    public string weaponManagerChangeWeaponName;

    public bool rigidBodyIsKinematic;
    /// <summary>
    /// Force and torque are applied in the body's local axes through AddRelativeForce and
    /// AddRelativeTorque.
    /// </summary>
    public Vector3 rigidBodyForce;
    public Vector3 rigidBodyTorque;
    #endregion

    public CameraManagerType cameraManagerType;
    public cameraTargetType cameraTargetType;

    /// <summary>
    /// Bitmask eventNavmesh assigns to NavMeshAgent.areaMask; each set bit allows one NavMesh area.
    /// </summary>
    public int navMeshAreaMask;

    /// <summary>
    /// Only name and eventSyuruiIndex are set here; every other field keeps its initializer or
    /// default value.
    /// </summary>
    public eventListInfo(string name, int eventSyuruiIndex)
    {
        this.name = name;
        this.eventSyuruiIndex = eventSyuruiIndex;
    }
}
