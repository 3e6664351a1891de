/// <summary>
/// Declares global enumerations that scripts use as mode, type and state selectors. Every enum here
/// except Weapon takes implicit values that count up from zero in declaration order. Unity
/// serializes enum fields by that integer, so inserting or reordering members shifts what saved
/// scenes and prefabs select. In these files, gimmickTriggerType and gimmickTrigger2Type are read
/// by GimmickTrigger, keyStateType by its click check, and lightType by light1 and lightManager.
/// </summary>
public enum levelClearType { なし, 敵を全て倒す, ボスを倒す, 塔を守る, 時間 ,放置ゲーム ,アニメーション}

public enum mapGameMode { map3d, map2d, houtiGame ,worldMap,animationGame,clickGame,mapNull}
public enum cameraMoveType { none ,固定,回転,移動}
public enum cameraRotationType { 向く解除, kaiwaPoint, カメラアイドル ,ズーム2,playerに向く,ズーム,kaiwaPoint2}
public enum clickGameType { none,最初,下に進行,上に戻るか終わり,gimmickButton}
public enum clickGameSitaType2 { 子供linkを削除, 子供linkを追加, sublinkを追加, sublinkを削除, none}
public enum clickGameSitaType { 子供linkAll消す, 状態維持, none }
public enum gotoType { playerアイテム, keiroPlayer,スクリプト,clickGameItem ,playerアイテム上限,event番号,playerHp }
public enum menuType { ワールドマップ , スキルツリー , レベルスタート , レベルクリア}

public enum equipType { なし, main, sub, upperbody, lowerbody, head ,sousyoku}
public enum materialSetType { なし, 入れ替え, tintColor }
public enum enemySpawnManagerStateType { 追加, 再配置 , 敵消す , 情報修正,currentHaitiSet,初期情報に保存 }
public enum enemySpawnManagerType { currentSpawnHaiti, spawnHouse直接指定 ,all }
public enum enemykyouseiSpawnType { なし, 加算, 定数 }
public enum dousa { なし, 話す, 調べる, 取る, 上る, 下りる, 開ける, 閉める, セーブ, ロード, 拡大 }

public enum PickupType
{
    life,
    item,
    money,
    experience,
    keyItem
}
public enum aiType { aiNull, aiTaiki ,aiAttack, aiKaihi, aiGuard, aiMawaru,  aiMove, aiDamage ,aiYosoku ,aiIdol ,aiMesen, aiTargetMuki ,aiDouguMake,
    aiJump ,aiKaifuku ,aiHaikai,aiWeaponChenge,aiSearch,aiEscape ,aiMokutekiti}

public enum aiAttackType { aiNull, aiAttackZyunbi, aiAttack }

public enum aiDistanceActionType { taiki, mawaru, move }
public enum aiStateType { none , normal ,murabito ,kyoten, douguya, battle ,hinsi, hakobiya ,zyunbi, stopMesen,meal, escape }


public enum fightType { none, moveOnly }
public enum inputManagerModeType { keybordMouse, keybord, Mouse, sumaho, ai }


public enum inputKeyActionType
{
    none,
    jump,
    attack,
    kaihi_right,
    kaihi_left,
    damage,
    escape,
    goGoal,//ゴールに向かう
    arrow_up,
    arrow_left,
    arrow_right,
    arrow_down,
    arrow_upLeft,
    arrow_upRight,
    arrow_downLeft,
    arrow_downRight,
    arrow_turnRight,
    arrow_turnLeft,
    arrow_taiki
}

public enum inputKeyMoveType
{
    none, walk, run, dash
}


public enum ModelManagerType
{
    none,
    透明,
    danceAnim,
    物理
}


public enum stateStop { 解除, 攻撃ストップ, 移動のみ ,inputManagerストップ ,input_guiストップ,移動ができない }

/// <summary>
/// UNARMED is 0 and RELAX is fixed at 8, so 1 through 7 have no name; casting such an int still
/// gives a Weapon value, just one with no named member.
/// </summary>
public enum Weapon { UNARMED, RELAX = 8 }

public enum gameOverType { gameOver, gameContinue }

public enum kaihiType { noen, right, left, up, down }
public enum cameraModeType { tps, fps, fix }

public enum gameType { actionGame, simulationGame }

public enum targetDistanceType { shortDistance, middleDistance, longDistance }

public enum playerModeType { tps, fps, fix }


public enum itemSyutoku { none, panel, chara }

public enum fadeType { taiki, fadeIn, fadeOut }

public enum CameraManagerType { vector3Pos, gameobjectPos, mapCamera }

public enum revivalPointManagerType { setCurrentPoint, moveCurrentPoint }

public enum bulletFightType { all_range, in_fight, out_fight }


public enum eventOn { なし, スイッチ, 番号 }

public enum objectRotationType { playerに向く, playerの逆に向く, thisに向く, thisの逆に向く, kaiwaPoint, thisに向くY無視 ,オブジェクトが何度を向く }


public enum cameraTargetType { normal, target }
public enum playerStatusMenuType { メイン, アイテム, 装備, スキル, ステータス, オプション }
public enum itemType { なし, 道具, 資料, 武器, 重要 ,食料}

public enum keyStateType { none, down, downing, up }

public enum timeType { timeScale}

public enum gameMode { actionMode, menuMode , gameOverMode , eventMode , clickGame ,iniGameDataMode }


public enum type
{
    player接触,
    PlayerRay,
    自動,
    camera2d,
    mapStart,
    camera3d,
    switchStart,
    itemGame,
    接触,
    camera3d自動,
    player退場,
    playerAttack,
    eventGroupExe
}



public enum eGISyurui { オンオフ , eventSwitch }

public enum alphaType { なし, fadeIn, fadeOut, alpha1, alpha0 }
public enum textureAnimType { none ,big,small,bigSmall }
public enum autoRunType { none ,up,down ,right,left}

/// <summary>
/// light1.lightSet acts only on ランダム and 初期状態に戻す; any other member passed to it changes nothing.
/// </summary>
public enum lightType { なし, ランダム, 消すつける, 初期状態に戻す, 徐々に光る, 徐々に消える, 色を変える, パチパチ }

/// <summary>
/// GimmickTrigger.check always passes auto, passes click only when the action1 key is in state
/// down, and never passes move.
/// </summary>
public enum gimmickTriggerType { click, auto, move }
/// <summary>
/// jimen adds a grounded test after the trigger type has passed; none skips that test.
/// </summary>
public enum gimmickTrigger2Type { none, jimen }

public enum startFadeInOutType { なし, フェードイン }
