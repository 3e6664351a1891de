/*
 * Facade over a charaControlBase: its calls forward to that object or read and write its fields
 * directly, so movement, facing, speed, jump and vertical state all live there and this class
 * keeps no state of its own.
 */
using UnityEngine;

public class ICharaControl : MonoBehaviour
{
    public charaControlBase charaControlBase;

    public bool getIsGround() {
       return this.charaControlBase.isGrounded;
    }
    public void setCharaDirection(Vector3 direction, float rotationSpeed = 1)
    {
        this.charaControlBase.setCharaDirection(direction, rotationSpeed);
    }
    public void setCharaDirection2(Vector3 rotation, float rotationSpeed = 1)
    {
        this.charaControlBase.setCharaDirection2(rotation, rotationSpeed);
    }
    public void setMoveDirection(Vector3 direction)
    {
        this.charaControlBase.setMoveDirection(direction);
    }
    /// <summary>
    /// Zeroes both the base speed and the additive speed; setSpeed and setAddSpeed write separate
    /// fields, so resetting only one leaves the other in effect.
    /// </summary>
    public void iniSpeed()
    {
        setSpeed(0);
        setAddSpeed(0);
    }
    public void setAddSpeed(float addSpeed)
    {
        this.charaControlBase.addSpeed = addSpeed;
    }

    public void setAddMoveDirection(Vector3 addMoveDirection)
    {
        this.charaControlBase.addMoveDirection = addMoveDirection;
    }
    public void setSpeed(float speed)
    {
        this.charaControlBase.speed = speed;
    }
    public float getSpeed()
    {
        return this.charaControlBase.speed;
    }
    public void setAttackInfo(float speed)
    {
        this.charaControlBase.setAttackInfo(speed);
    }
    public float getVerticalSpeed()
    {
        return this.charaControlBase.verticalSpeed;
    }
    public float getVerticalPos()
    {
        return this.charaControlBase.verticalPos;
    }
    /// <summary>
    /// Adds to the current vertical speed instead of replacing it; two pushes of 2 on a speed of -1
    /// leave 3.
    /// </summary>
    public void addVerticalSpeed(float pushingSpeed)
    {
        this.charaControlBase.verticalSpeed += pushingSpeed;
    }
    public void setJumpInfo(float speed, float verticalSpeed)
    {
        this.charaControlBase.setJumpInfo(speed, verticalSpeed);
    }


    public void update()
    {
        this.charaControlBase.update();
    }

    public void setRotateSpeed(float rotateSpeed)
    {
    }

    /// <summary>
    /// Turning this off stops objDirection's LateUpdate from overwriting the character's rotation
    /// each frame.
    /// </summary>
    public void setObjDirectionPlaying(bool onOff)
    {
        this.charaControlBase.objDirection.playing = onOff; 
    }

    public CharacterController getCharaControl()
    {
        return charaControlBase.getCharaControl();

    }

}
