/*
 * Holds a character's HP, maximum HP, attack, defence, regeneration rate, experience and move
 * speed. It turns the level numbers passed in by IStatus into HP values, and stores each level
 * minus one in the LevelManager on the same GameObject.
 */
using UnityEngine;

public class Status : MonoBehaviour
{
    public hpMenuManager hpMenuManager;
    public IChara iChara;
    public float hp;
    public int hpMax;
    public int attackPower;
    public int defencePower;
    public float hpSpeed;
    public int experience;
    public int moveSpeed = 2;

    void Start()
    {

    }

    public bool addHp(float addSuu)
    {
        // The clamp keeps hp within 0..hpMax: with hp 9, addSuu 5 and hpMax 10, hp becomes 10. The
        // method always returns true.
        setHp(Mathf.Clamp(hp + addSuu, 0, hpMax));

        hpMenuManager.barUpdate(hp, hpMax);

        return true;
    }
    public void setHp(float hp)
    {
        this.hp = hp;

    }

    public void setHpMax(int lifeLevel)
    {
        GetComponent<LevelManager>().lifeLevel = lifeLevel - 1;
        // Adds to hpMax instead of replacing it, so level 3 stores 2 and adds 4, and a second call
        // adds again.
        this.hpMax += GetComponent<LevelManager>().lifeLevel * 2;
    }

    public void setHpSpeed(int lifeSpeedLevel)
    {
        GetComponent<LevelManager>().lifeSpeedLevel = lifeSpeedLevel - 1;
        // Level 1 gives 0 HP per tick and level 4 gives 0.3.
        this.hpSpeed = GetComponent<LevelManager>().lifeSpeedLevel * 0.1f;
    }

    public void setStatus(IStatus iStatus)
    {
        // Goes through setHp, which leaves the HP bar untouched, unlike addHp.
        setHp(iStatus.getHp());
        this.hpMax = iStatus.getHpMax();
        this.attackPower = iStatus.getAttackPower();
        this.defencePower = iStatus.getDefencePower();
        this.hpSpeed = iStatus.getHpSpeed();
        this.experience = iStatus.getExperience();
        this.moveSpeed = iStatus.getMoveSpeed();

    }
}
