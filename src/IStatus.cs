/*
 * Wraps a Status component: setters pass their arguments on to Status methods, while getters read
 * Status fields directly. Status.setStatus reads another IStatus through these getters to copy all
 * of its values.
 */
using UnityEngine;

public class IStatus : MonoBehaviour
{
    public Status status;
    public void setStatus(IStatus iStatus)
    {
        status.setStatus(iStatus);
    }
    public void setHp(float hp)
    {
        status.setHp(hp);
    }
    public bool addHp(float hp)
    {
        return status.addHp(hp);
    }
    public float getHp()
    {
        return status.hp;
    }

    /// <summary>
    /// Takes a level rather than a maximum; Status turns that level into an increase of hpMax.
    /// </summary>
    public void setHpMax(int lifeLevel)
    {
        status.setHpMax(lifeLevel);
    }

    public float getHpSpeed()
    {
        return status.hpSpeed;
    }
    public void setHpSpeed(int lifeSpeedLevel)
    {
        status.setHpSpeed(lifeSpeedLevel);
    }
    public int getHpMax()
    {
        return status.hpMax;
    }

    public int getAttackPower()
    {
        return status.attackPower;
    }

    public int getDefencePower()
    {
        return status.defencePower;
    }

    public int getExperience()
    {
        return status.experience;
    }
    public int getMoveSpeed()
    {
        return status.moveSpeed;
    }


}
