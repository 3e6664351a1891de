/*
 * Delays a revival: exe starts an inputTime-second countdown that Update runs down, and at zero
 * revivalExe resets the character and has the spawn base revive it. When gameSystemFlg is set, it
 * also reports the team to the GUI.
 */
using UnityEngine;

public class actionRevival:MonoBehaviour
{
	public float inputTime = 3;
	public float time;
	public bool playing;
	public IChara iChara;
	public charaBase charaBase;
	public bool levelini;
	public iGuiManager iGuiManager;
	public bool gameSystemFlg;

	public void exe (bool levelini)
	{

		playing = true;
		time = inputTime;

		this.levelini = levelini;
	}


	public void Update ()
	{

		if (playing) {

			time -= Time.deltaTime;

			// The timer resets and playing clears before revivalExe, so each exe call revives
			// once; a second exe during the countdown restarts it at full time.
			if (time <=0) {
				time = inputTime;
				playing = false;

				revivalExe ();
			}

		}
	}

	public void revivalExe ()
	{

		charaBase.resetChara (levelini);

		//spawnBaseにアクセスしてスポーン地点を教えてほしい
		iChara.charaBase.spawnBase.revival (charaBase);

		if (gameSystemFlg) {
			if (GetComponent<team> ().team1 == "blue") {
				iGuiManager.gameSystem_blueRevial ();
			} else {
				iGuiManager.gameSystem_redRevial ();
			}
		}
	}
}
