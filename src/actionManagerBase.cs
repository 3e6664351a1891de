/*
 * Base for action managers. Each getter returns null unless a subclass overrides it, and the other
 * virtual methods do nothing. It holds a lock, rock, that subclasses check before acting, and the
 * lock can be released after a set time. Update counts rockTime down only while rockTimeFlg is
 * set, then clears both the flag and the lock.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class ActionManagerBase : MonoBehaviour
{
    public List<string> currentActionName;
    public IActionManager iActionManager;
    [SerializeField]
    private bool Rock;
    public bool rock
    {
        get { return Rock; }   // get メソッド
        set { Rock = value; }  // set メソッド
    }
    public bool rockTimeFlg;
    public float rockTime;

    public Transform baseTransform;

    public virtual void action()
    {

    }

    public virtual void damageStop()
    {

    }

    public virtual void setAttacking(bool onOff)
    {

    }

    public virtual void bootStart()
    {

    }

    /// <summary>
    /// A null result means this manager has no such component, and callers such as
    /// ActionCheckAttack test for that.
    /// </summary>
    public virtual IActionMove getIActionMove()
    {
        return null;
    }

    public virtual iActionKaihi getIActionKaihi()
    {
        return null;
    }

    public virtual IActionGoGoal getIActionGoGoal()
    {
        return null;
    }

    public virtual IActionDamage getIActionDamage()
    {
        return null;
    }

    public virtual IActionRevival getIActionRevival()
    {
        return null;
    }
    public virtual IActionAttack getIActionAttack()
    {
        return null;
    }
    public virtual IActionJump getIActionJump()
    {
        return null;
    }
    public virtual IActionDeath getIActionDeath()
    {
        return null;
    }
    public virtual IActionEscape getIActionEscape()
    {
        return null;
    }
    /// <summary>
    /// Ends the running action; managers that queue actions drop their queue.
    /// </summary>
    public virtual void currentActionEnd()
    {
    }

    public virtual void ini()
    {

    }

    private void Update()
    {
        if(rockTimeFlg)
        {
            // Example: setTimeRock(true, 0.5) releases rock about 0.5 seconds later.
            rockTime -= Time.deltaTime;
            if(rockTime<=0)
            {
                rockTimeFlg = false;
                rock = false;
            }
        }
    }

    /// <summary>
    /// The timer starts whatever onOff is, and on expiry rock always ends false. Calling this again
    /// restarts the countdown with the new time.
    /// </summary>
    public void setTimeRock(bool onOff,float rockTime)
    {
        rock = onOff;
        rockTimeFlg = true;
        this.rockTime = rockTime;
    }
}
