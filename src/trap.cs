/*
 * Trap character that arms itself once its attack interval counts down, disarms after each attack,
 * and reloads the interval from its current model.
 */
using UnityEngine;

public class trap : baseObject
{
    public bool playing;
	public float attackIntervalTime;
	public bool oneShot;

	public actionAttackBase actionAttack;


	override public void iniChara(){

		base.iniChara();

        transform.parent.name = iChara.iModelManager.getCurrentModel().objName;

		iChara.iItemManager.setIniItem();
		iChara.iWeaponManager.changeWeaponIni(gameObject);
	}

    private void Update()
    {
		if(!playing){
			// With an interval of 3, the trap arms about 3 seconds after attackEnd; the clamp
			// stops the count at exactly 0.
			attackIntervalTime = Mathf.Clamp(attackIntervalTime - Time.deltaTime,0,999);
			if(attackIntervalTime==0){
				playing = true;
            }
		}
    }

    public void attackEnd()
    {
		playing = false;
		trapModelInfo trapModelInfo = iChara.iModelManager.getCurrentModel() as trapModelInfo;
		attackIntervalTime = trapModelInfo.attackIntervalTime;
    }
}
