/*
 * Exposes a fixed set of model operations to other components by forwarding each call to the
 * modelManager assigned in the inspector, or by reading its modelObj and weapon transforms. Most
 * methods pass their arguments through unchanged, while the animation query and danceAnim reach
 * into the current model's components directly.
 */
using UnityEngine;


public class IModelManager : MonoBehaviour {
    /// <summary>
    /// Must be assigned before any method here runs, since every member dereferences it without a
    /// null check.
    /// </summary>
    public modelManager modelManager;

    public void exeAlpha(float alpha, float damageTime) {
        modelManager.exeAlpha(alpha, damageTime);
    }

    public string getCurrentAnime() {
        // Requires an animatorPlayer on the current model; GetComponent returns null otherwise and
        // reading currentAnim then throws.
        return modelManager.modelObj.GetComponent<animatorPlayer>().currentAnim;
    }

    public void danceAnim() {
        // Calls through the animatorBase type, so the model's own override runs; animatorEnemy
        // does not override aniDance, so for an enemy model this does nothing.
        getCurrentModel().GetComponent<animatorBase>().aniDance();
    }

    public void setIniInfo(modelInfo modelInfo) {
        modelManager.setIniInfo(modelInfo);
    }

    public modelInfo getCurrentModel() {
        return modelManager.modelObj;
    }

    public void setCurrentModelActive(bool onOff) {
        modelManager.modelObj.gameObject.SetActive(onOff);
    }

    public void ini() {
        modelManager.ini();
    }

    public void charaOn() {
        modelManager.charaOn();
    }

    public void charaOff() {
        modelManager.charaOff();
    }

    public void materialChange(string team) {
        modelManager.materialChange(team);
    }

    public void damageEffectPlay() {
        modelManager.damageEffectPlay();
    }

    public Transform getMainWeaponBulletPos() {
        return modelManager.mainWeaponBulletPos;
    }

    public Transform getmainWeaponEquipmentPos() {
        return modelManager.mainWeaponEquipmentPos;
    }

    public void attackAnim(int animationBangou, float time) {
        modelManager.attackAnim(animationBangou, time);
    }

    public void destorySizePlay() {
        modelManager.destorySizePlay();
    }

    public void destroyAlphaPlay() {
        modelManager.destroyAlphaPlay();
    }

    public void destroyAnimPlay() {
        modelManager.destroyAnimPlay();
    }

    public void battleBgmPlay() {
        modelManager.battleBgmPlay();
    }

    public void exeRigidbody(bool rigidBodyIsKinematic, Vector3 rigidBodyForce, Vector3 rigidBodyTorque) {
        modelManager.exeRigidbody(rigidBodyIsKinematic, rigidBodyForce, rigidBodyTorque);
    }

}
