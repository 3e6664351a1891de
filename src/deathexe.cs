/*
 * Runs object-specific death handling after actionDamage's death action. deathexeBase offers four
 * empty overloads. deathexePointChara handles a point character killed by a bullet owner: it
 * switches its body off, lowers its spawner's count, gives the spawner and enemy point manager the
 * owner's team, ends the game in a win or loss when it carries a boss component, and destroys
 * itself. The boss subclass repeats the win or loss check after the base. deathexeResource lowers
 * the count, plays destroy effects and destroys the object passed in.
 */
using UnityEngine;

public class deathexeBase : MonoBehaviour
{
    public virtual void deathExe() { }
    public virtual void deathExe(GameObject bulletOwner) { }
    public virtual void deathExe(baseObject chara) { }
    public virtual void deathExe(baseObject chara, GameObject bulletOwner) { }
}
//--------------------------------------------------------
//
// キャラクター                                           
//
//--------------------------------------------------------
/// <summary>
/// 基本的なキャラクター 
/// ・基本的なキャラクターを破棄
/// </summary>
public class deathexePointChara : deathexeBase
{
    public modelManager modelManager;
    public spawnBase spawnBase;
    public enemyPointManager enemyPointManager;
    public mainManager mainManager;
    public iGuiManager iGuiManager;
    //-------------------------------------
    //
    // キャラクターが死んだ時に呼ばれる
    //
    //-------------------------------------
    public override void deathExe(GameObject bulletOwner)
    {
        charaOff();
        if (this.spawnBase)
        {
            this.spawnBase.spawnSuu -= 1;
        }
        if (this.spawnBase)
        {
            this.spawnBase.GetComponent<team>().setTeam(bulletOwner.GetComponent<team>().team1);
        }
        if (this.modelManager)
        {
            this.modelManager.destorySizePlay();
        }
        if (this.modelManager)
        {
            this.modelManager.destroyAlphaPlay();
        }
        if (this.enemyPointManager && this.spawnBase)
        {
            this.enemyPointManager.changeTeam(this.spawnBase.GetComponent<pointSpawn>(), bulletOwner.GetComponent<team>().team1);
        }
        if (this.GetComponent<boss>())
        {
            // Team "red" ends in a win and any other team in a loss, and either only when
            // gameSystemFlg is on.
            if (this.GetComponent<team>().team1 == "red")
            {
                if (mainManager.gameSystemFlg)
                {
                    iGuiManager.gameSystem_gameEndWin();
                }
            }
            else
            {
                if (mainManager.gameSystemFlg)
                {
                    iGuiManager.gameSystem_gameEndLose();
                }
            }
        }
        // Destroy takes effect after the current frame, so the subclass code after base still
        // runs.
        Destroy(this.gameObject);
    }

    public void charaOff()
    {
        if (this.modelManager)
        {
            this.modelManager.charaOff();
        }
        // A Collider must be on this object; the Rigidbody is made kinematic only if present.
        this.GetComponent<Collider>().enabled = false;
        if (this.GetComponent<Rigidbody>())
        {
            this.GetComponent<Rigidbody>().isKinematic = true;
        }
    }
}
public class deathexePointCharaBoss : deathexePointChara
{
    public boss boss;
    //-------------------------------------
    //
    // キャラクターが死んだ時に呼ばれる
    //
    //-------------------------------------
    public override void deathExe(GameObject bulletOwner)
    {
        // The point's own death (team change and destroy) runs first, then the win or lose check.
        base.deathExe(bulletOwner);
        if (this.boss)
        {
            // Uses the same team rule as the base, applied when the boss field is set.
            if (this.GetComponent<team>().team1 == "red")
            {
                if (mainManager.gameSystemFlg)
                {
                    iGuiManager.gameSystem_gameEndWin();
                }

            }
            else
            {
                if (mainManager.gameSystemFlg)
                {
                    iGuiManager.gameSystem_gameEndLose();
                }
            }
        }
    }
}
//--------------------------------------------------------
//
// リソース                                               
//
//--------------------------------------------------------
/// <summary>
/// 基本的なリソース  
/// ・基本的なリソースを破棄
/// </summary>
public class deathexeResource : deathexeBase
{
    public spawnBase spawnBase;
    public modelManager modelManager;
    //-------------------------------------
    //
    // キャラクターが死んだ時に呼ばれる
    //
    //-------------------------------------
    public override void deathExe(baseObject chara)
    {
        if (this.spawnBase)
        {
            this.spawnBase.spawnSuu -= 1;
        }
        if (this.modelManager)
        {
            this.modelManager.destorySizePlay();
        }
        if (this.modelManager)
        {
            this.modelManager.destroyAlphaPlay();
        }
        // Destroys the object passed in, not this component's own object.
        Destroy(chara.gameObject);
    }
}
