/*
 * Holds references to one character's manager components so that other scripts reach each part
 * through a single object. ini fills the main manager by scene object name when none was assigned,
 * and setDamageFlg forwards to charaBase.
 */
using UnityEngine;

public class IChara : MonoBehaviour {
    public IMainManager iMainManager;
    public charaBase charaBase;
    public IInputManager iInputManager;
    public IStatus iStatus;
    public ICharaControl iCharaControl;
    public IActionManager iActionManager;
    public IWeaponManager iWeaponManager;
    public iSkillManager iSkillManager;
    public IModelManager iModelManager;
    public IItemManager iItemManager;
    public ISoundSourceManager iSoundSourceManager;
    public IGimmickListManager iGimmickListManager;



    /// <summary>
    /// Returns null here; a subclass with a camera overrides it, so callers get null from
    /// characters without one.
    /// </summary>
    public virtual ICameraManager getICameraManager() {
        return null;
    }

    public void ini() {
        if (iMainManager == null) {
            // Runs only when the field is empty, so an assigned manager is kept.
            iMainManager = GameObject.Find("mainManager").GetComponent<IMainManager>();
        }
    }

    public void setDamageFlg(bool onOff) {
        charaBase.setDamageFlg(onOff);
    }
}
