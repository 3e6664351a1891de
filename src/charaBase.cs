/*
 * Character state shared by subclasses: a death flag and a damage flag, hit handling passed to the
 * damage action, and model calls for team material and showing the model.
 */
using UnityEngine;

public class charaBase : baseObject {
    public bool deathFlg;
    public spawnBase spawnBase;
    public killDeath killDeath;
    public bool damageFlg;


    public void setDamageFlg(bool onOff) {
        damageFlg = onOff;
    }

    /// <summary>
    /// This return only ends this method, so a subclass that calls it still runs its own code
    /// afterwards.
    /// </summary>
    public void Update() {
        if (deathFlg) {
            return;
        }
    }


    public virtual void hit(bullet bullet, GameObject owner) {
        // A dead character takes no more hits, as bullets pass it.
        if (deathFlg) {
            return;
        }
        // The damage action gets the character, the bullet and its owner.
        iChara.iActionManager.getIActionDamage().actionDamage.damage(iChara, bullet, owner);
    }
    public void materialChange(string team) {
        //シャドウマテリアル　色変え
        iChara.iModelManager.materialChange(team);
    }
    public void charaOn() {
        //出現時、ダメージ復活時   モデル表示,
        if (iChara.iModelManager) {
            iChara.iModelManager.charaOn();
        }

        // Cleared after showing the model, so hit accepts bullets again.
        deathFlg = false;
    }
}
