/*
 * Runs click-game transitions as a state machine on clickGameBangou. Value 0 is idle. Value 1 runs
 * clickGameExe1, 2 waits for an upward exit to finish, 3 waits for the Cinemachine blend to
 * settle, and 4 runs clickGameExe2 and goes back to idle. start, select and up set clickGameType
 * and put the machine at 1. setCurrentLinkStarge keeps currentLinkStage and currentCgStagePattern
 * in step. getPlaying combines playingChange with playingGimmickButton so input handlers can
 * refuse clicks mid-transition.
 */
using UnityEngine;
using Cinemachine;

public class clickGameManager : MonoBehaviour
{
    public int clickGameBangou;

    [SerializeField]
    bool PlayingChange;
    public bool playingChange
    {
        get { return PlayingChange; }
        set
        {
            // Writes are dropped while the stage is 2. Stage 4 sets clickGameBangou to 0 before
            // clearing the flag, which is why that clear takes effect.
            if (clickGameBangou == 2)
            {
                return;
            }
            PlayingChange = value;
        }
    }

    /// <summary>
    /// Raised by gimmickButtonParts when a chain of actions starts and cleared when a part ends.
    /// </summary>
    public bool playingGimmickButton;

    //現在のBotan状態
    public string botanZyoutai;


    //現在のleftStarge
    public cgStage currentLinkStage;
    //現在のcgGamePattern
    public cgStagePattern currentCgStagePattern;

    



    public clickGameType clickGameType;

    //メインキャラクターのスクリプトへの参照
    public IChara iChara;
    public ICameraManager iCameraManager;
    public clickGameDisplay clickGameDisplay;

    public mainManager mainManager;

    public CinemachineBrain cinemachineBrain;

    public clickGameSitaType clickGameSitaType1;
    public GameObject genzyouijiObj1;
    /// <summary>
    /// Set by an upward exit so that stage 2 waits for the current pattern's end.
    /// </summary>
    public bool upEnd;

    public void Update()
    {
        //ゲームが動いていないときはreturn
        if (clickGameBangou == 0)
        {
            return;
        }

        //cgGamePatternと、guiを切り替える
        if (clickGameBangou == 1)
        {
            // Written while the stage is still 1, because the setter would ignore it once the
            // stage is 2.
            playingChange = true;
            //条件分岐
            clickGameExe1();
            clickGameBangou = 2;
        }

        //cgGamePatternを切り替える directionが変わるのを待つ
        else if (clickGameBangou == 2)
        {
            // For downward or opening transitions upEnd is false, so stage 2 goes straight to 3.
            if (upEnd)
            {
                // Waits while the pattern's Update still finds a playing gimmick part.
                if (currentCgStagePattern.endPlaying)
                {
                    return;
                }

                // With no parent stage, the cursor and back panel are hidden. Otherwise the parent
                // stage's current pattern is shown again before the camera settles.
                upEnd = false;

                //元の状態に戻すか、Nullにかえる
                if (currentCgStagePattern.linkUpStage == null)
                {
                    guiModoruEnd();
                    
                }
                else
                {
                    currentCgStagePattern.linkUpStage.getCurrentPattern().gameObject.SetActive(true);
                }
                clickGameBangou = 3;
            }
            else
            {
                clickGameBangou = 3;
            }
        }
        else if (clickGameBangou == 3)
        {
            // Stage 3 waits until a virtual camera is live and no blend is running, so stage 4
            // only runs after a switch has finished blending.
            if (cinemachineBrain.ActiveVirtualCamera != null
                && cinemachineBrain.IsBlending == false)
            {
                clickGameBangou = 4;
            }
        }

        else if (clickGameBangou == 4)
        {
            clickGameExe2();
            clickGameBangou = 0;
            playingChange = false;
        }
    }

    //ゲームを終了して通常表示に戻す
    public void guiModoruEnd()
    {
      
            // Requires a mouseCursor component on the mainManager object.
            mainManager.GetComponent<mouseCursor>().cursorVisibleOnOff(false);
            guiDisplay("clickGameFalse");
        

    }

    //条件分岐
    public void clickGameExe1()
    {

        //カメラを開始から変更する
        if (clickGameType == clickGameType.最初)
        {

            // The opening transition hides the character model before any stage is shown.
            iChara.iModelManager.setCurrentModelActive(false);
            //クリックしているものにオフにする。
            iChara.iInputManager.setStopFlg(true);

            //gameModeをクリックゲームに変更する
            mainManager.setGameMode(gameMode.clickGame);

            //先にアクティブに変更しておく
            currentLinkStage.setActive("アクティブ");
            // The stage object itself is enabled only after its link buttons have been set.
            currentLinkStage.gameObject.SetActive(true);


        }

        //カメラを下に変更する
        else if (clickGameType == clickGameType.下に進行)
        {
            // Going down: the new stage was already made current by select, so its link buttons
            // are enabled here.
            guiDisplay("clickGameFalse");
            currentLinkStage.setActive("アクティブ");
        }

        //カメラを上に変更する
        else if (clickGameType == clickGameType.上に戻るか終わり)
        {
            guiDisplay("clickGameFalse");
            // end() resets the buttons and starts the pattern's wait; upEnd tells stage 2 to poll
            // it.
            currentCgStagePattern.end();
            upEnd = true;
            
        }




    }

    //条件分岐
    public void clickGameExe2()
    {
        //カメラを開始から変更する
        if (clickGameType == clickGameType.最初)
        {
            guiDisplay("clickGameTrue");
            mainManager.GetComponent<mouseCursor>().cursorVisibleOnOff(true);
            // Only gimmick buttons flagged active in buttonActive are shown and started.
            currentCgStagePattern.onOffGimmickButtons(true);
            
        }
        //カメラを下に変更する
        else if (clickGameType == clickGameType.下に進行)
        {
            guiDisplay("clickGameTrue");
            currentCgStagePattern.onOffGimmickButtons(true);
            
        }
        //カメラを上に変更する
        else if (clickGameType == clickGameType.上に戻るか終わり)
        {

            //現在のPatternがLinkUp先がなかったらclickGameStageを終わりにする //カメラを通常に戻す
            if (currentCgStagePattern.linkUpStage == null)
            {
                // clickGameEnd2 restores action mode and sets the type to none, which also stops
                // clickGameRay and finishes eventClickGame.
                clickGameEnd2();
            }
            //LinkUp先があったら表示する
            else
            {
                guiDisplay("clickGameTrue");
                // The parent stage becomes current, with whichever pattern its listBangou points
                // to at this moment.
                setCurrentLinkStarge(currentCgStagePattern.linkUpStage);
            }
           
        }
    }

    //clickGameを終了する
    public void clickGameEnd2()
    {
        //ゲームモードを元に戻す
        mainManager.setGameMode(gameMode.actionMode);
        iChara.iModelManager.setCurrentModelActive(true);
        //キャラクターのオンオフを元に戻す
        iChara.iInputManager.setStopFlg(false);
        // clickGameRay.Update and eventClickGame.update watch for none to know the game has ended.
        clickGameType = clickGameType.none;

        setCurrentLinkStarge(null);


    }

    //gUIを表示するように指定する
    public void guiDisplay (string guiName)
    {
        // Only "clickGameTrue" and "clickGameFalse" do anything; other names are ignored.
        if (guiName == "clickGameTrue")
        {
            clickGameDisplay.onIcon("clickGame_modoru");
        }
        else if (guiName == "clickGameFalse")
        {
            clickGameDisplay.allOffIcon();
        }
    }

    public void start(cgStage linkStage)
    {
        clickGameBangou = 1;


        // The stage is set before the type, and both are in place before Update reaches stage 1 on
        // a later frame.
        setCurrentLinkStarge(linkStage);

        clickGameType = clickGameType.最初;


    }

    

    //clickしたオブジェクトによって条件分岐
    public void select(cgButtonBase cgButtonBase, clickGameType clickGameType)
    {
        //下へ進行　 clickGameBangou1から開始
        if (clickGameType == clickGameType.下に進行)
        {
            // Going down hides the current pattern at once and restarts the machine at stage 1
            // with the clicked link's stage.
            clickGameBangou = 1;
            currentCgStagePattern.gameObject.SetActive(false);

            // Precondition: a button typed 下に進行 must be a linkButton component, or the next line
            // receives null.
            linkButton linkButton = cgButtonBase as linkButton;

            setCurrentLinkStarge(linkButton.linkStage);
            this.clickGameType = clickGameType;

        }
        else if (clickGameType == clickGameType.gimmickButton)
        {
            Debug.Log("現在のアクション");
            // A button typed gimmickButton must be a gimmickButtonParts; onButton runs its first
            // action.
            gimmickButtonParts gimmickButtonParts = cgButtonBase as gimmickButtonParts;
            gimmickButtonParts.GetComponent<gimmickButtonParts>().onButton();
        }
        

    }

    //指定した種類で切り替えを開始する
    public void up(clickGameType clickGameType)
    {
        // up does not check getPlaying itself; clickGameModoru checks it before calling.
        clickGameBangou =1 ;
        this.clickGameType = clickGameType;
        

    }

    //currentCgStagePatternとcurrentStarge　として別々に保存する
    public void setCurrentLinkStarge(cgStage linkStage)
    {
        //Nullだったら全てnullにする
        if (linkStage == null)
        {
            currentLinkStage = null;
            currentCgStagePattern = null;
            return;
        }

        currentLinkStage = linkStage;
        // The pattern is read once here, so a later change to the stage's listBangou is not picked
        // up until this method runs again.
        currentCgStagePattern = linkStage.cgStagePatternList[linkStage.listBangou];

    }

    public bool getPlaying()
    {
        
        // True during a transition or while any gimmick part's chain is running.
        return playingChange || playingGimmickButton ;
    }


    
}
