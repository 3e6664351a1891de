/*
 * Does nothing until setIni supplies the AI and starts it. After that, each frame reads the AI's
 * target and action. Mesen plays at the target's face while the target has charaBase and the
 * action is neither "damage" nor "escape", and stops otherwise.
 */
using UnityEngine;
public class mesenManager:MonoBehaviour{
	public IAiChara iAiChara;
	public mesen mesen;
    public bool playing;
    public bool mesenPlaying;
    enemyAiBase enemyAiBase;
    public void setIni(IAiChara iAiChara){
		this.iAiChara=iAiChara;
        playing=true;
    }

    void Update(){
        if(!playing){
            return;
        }

        enemyAiBase=iAiChara.IAi.enemyAiBase;

        if(enemyAiBase.target&&enemyAiBase.target.GetComponent<charaBase>()){
            if(enemyAiBase.action=="damage"||enemyAiBase.action=="escape"){
                mesenPlaying=false;
                mesen.stop();
            }else{
                mesenPlaying=true;
                mesen.play(enemyAiBase.target.GetComponent<IChara>().iModelManager.GetComponent<modelPos>().face);
            }
        }else{
            mesen.stop();
        }
    }
}
