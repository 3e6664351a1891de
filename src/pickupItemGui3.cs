/*
 * Counts pickups toward a maximum and, when the maximum is reached, runs a timed ending in Update.
 * The game switches to game-over mode after time1 seconds and a fade-out starts. After time2 more
 * seconds, a level load is tried each frame until it succeeds.
 */
using UnityEngine;
using UnityEngine.UI;

public class pickupItemGui3 : PickupItemGuiBase
{
	public Text text;
	public int suu;
	public int maxSuu;
	public bool playing;
	public int bangou;
	public float time;
    public float time1;
    public float time2;

	public mainManager mainManager;
	public fadeInOut fadeInOutPlan;
    public eventManager eventManager;
    public int loadLevelPlayBangou;
   
    public muteki muteki;

    // Start is called before the first frame update
    void Start()
    {
        text.text = suu + "/"+ maxSuu;
    }

    override public void setPickupItem(int suu)
    {
		this.suu = suu;
        text.text = suu + "/" + maxSuu;
        if (suu>=maxSuu)
        {
			playing = true;
            // The player is invulnerable for its muteki time through the ending.
            muteki.setMutekiTime();
			time = time1;
        }
    }
    public void Update()
    {
		if(playing){
			if(bangou==0){//テキスト
				// The clamp to 0..999 makes the check against 0 exact; with time1 at 2, the switch
				// comes about 2 seconds after the maximum.
				time = Mathf.Clamp(time-Time.deltaTime,0,999);
				if(time==0){
					mainManager.setGameMode(gameMode.gameOverMode);
					bangou = 1;
					time = time2;
        			fadeInOutPlan.fadeInOutPlay(alphaType.fadeOut);
				}
			}else if(bangou==1){//フェード
				time = Mathf.Clamp(time-Time.deltaTime,0,999);
				if(time==0){
					bangou = 2;
				}
			}else if(bangou==2){
                if(eventManager.loadLevel.loadLevelPlay(loadLevelPlayBangou))
                playing = false;
			}
		}
    }

}
