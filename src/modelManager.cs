/*
 * Drives a character's visible model held in modelObj. It resets size, shows, hides and recolours
 * each mesh in modelObj.modelMesh, starts death and damage effects and animations through the
 * model's animatorBase, fades meshes through iAlphaModelManager, plays the model's battle music
 * and pushes its child rigidbodies. Most calls read modelObj, so it must be assigned first. ini
 * must run before battleBgmPlay, because ini finds the soundManager.
 */
using UnityEngine;

public class modelManager : MonoBehaviour {
    public IChara iChara;
    public modelInfo modelObj;
    public damageEffect damageEffect;
    public bool changeMaterialFlg;
    public Transform mainWeaponBulletPos;
    public Transform mainWeaponEquipmentPos;
    public IAlphaModelManager iAlphaModelManager;
    soundInfo1 soundInfo1;

    soundManager soundManager;

    public void ini() {
        // modelSize is optional; when it is present, its ini restores the model's base scale,
        // undoing the death growth.
        if (GetComponent<modelSize>()) {
            GetComponent<modelSize>().ini();
        }
        if (soundManager == null) {
            // Found once by scene object name and kept for later calls.
            soundManager = GameObject.Find("soundManager").GetComponent<soundManager>();
        }
    }


    public void setIniInfo(modelInfo modelInfo) {
        // The modelInfo configures this manager itself, receiving this instance.
        modelInfo.setInfo(this);
    }

    //死亡　死んだエフェクト再生
    public void destorySizePlay() {
        if (GetComponent<modelSize>()) {
            GetComponent<modelSize>().destroySizePlaying();
        }
    }

    //死亡　死んだエフェクト再生
    public void destroyAlphaPlay() {
        for (int a = 0; a < modelObj.modelMesh.Count; a++) {
        }
    }

    //死亡　透明化
    public void exeAlpha(float alpha, float damageTime) {
        // The timed fade is requested only when the model has at least one mesh; the overload
        // without a time makes no such check.
        if (modelObj.modelMesh.Count > 0) {
            iAlphaModelManager.exeAlpha(modelObj.modelMesh, alpha, damageTime);
        }
    }

    public void exeAlpha(float alpha) {
        iAlphaModelManager.exeAlpha(modelObj.modelMesh, alpha);
    }

    //死亡　死んだモーション再生  animationEvent.cs
    public void destroyAnimPlay() {
        //emitter
        if (damageEffect) {
            damageEffect.play();
        }

        //animator
        if (modelObj.GetComponent<animatorBase>()) {
            modelObj.GetComponent<animatorBase>().aniDeath();
        }
    }

    /// <summary>
    /// animeBangou and animTime pass straight to aniAttack; with no animatorBase, the call does
    /// nothing.
    /// </summary>
    public void attackAnim(int animeBangou, float animTime) {
        if (modelObj.GetComponent<animatorBase>()) {
            modelObj.GetComponent<animatorBase>().aniAttack(animeBangou, animTime);
        }
    }

    public void danceAnim() {
        // Unlike attackAnim, this method and damageEffectPlay call animatorBase without checking
        // that it is present.
        modelObj.GetComponent<animatorBase>().aniDance();
    }

    public void modelChange() {
    }

    public void damageEffectPlay() {
        //機体の周りのエフェクト
        if (damageEffect) {
            damageEffect.play();
        }
        //モーション
        modelObj.GetComponent<animatorBase>().aniDamage();
    }




    public void materialChange(string team) {
        //キャラのマテリアルを設定
        modelMaterialSet(team);
    }

    /// <summary>
    /// Hides the model's meshes (at death); charaOn shows them again (at spawn and revival).
    /// </summary>
    public void charaOff() {
        // Only each mesh's Renderer is disabled; the objects stay active.
        for (int a = 0; a < modelObj.modelMesh.Count; a++) {
            modelObj.modelMesh[a].GetComponent<Renderer>().enabled = false;
        }
    }
    public void charaOn() {
        for (int a = 0; a < modelObj.modelMesh.Count; a++) {
            modelObj.modelMesh[a].GetComponent<Renderer>().enabled = true;
        }
    }

    //5/10 マテリアルそのものを変えていく
    public void modelMaterialSet(string team) {
        // Every mesh needs a materialChange component, which picks the material for the given
        // team.
        for (int a = 0; a < modelObj.modelMesh.Count; a++) {
            modelObj.modelMesh[a].GetComponent<materialChange>().materialChangeSet(team);
        }
    }

    //キャラクターが変わったとき 敵　ボス　など   stateManager.cs
    public void battleBgmPlay() {
        // battleBGM comes from the soundInfo on the model; the clip plays only when one is set, at
        // its own volume.
        soundInfo1 = modelObj.GetComponent<soundInfo>().battleBGM;
        if (soundInfo1.audioClip != null) {
            soundManager.playBgmTime(soundInfo1.audioClip, soundInfo1.volume);
        }
    }

    public void exeRigidbody(bool rigidBodyIsKinematic, Vector3 rigidBodyForce, Vector3 rigidBodyTorque) {
        // Every direct child of the model needs a Rigidbody; each gets the same kinematic flag,
        // relative force and relative torque.
        for (int a = 0; a < modelObj.transform.childCount; a++) {
            modelObj.transform.GetChild(a).GetComponent<Rigidbody>().isKinematic = rigidBodyIsKinematic;
            modelObj.transform.GetChild(a).GetComponent<Rigidbody>().AddRelativeForce(rigidBodyForce);
            modelObj.transform.GetChild(a).GetComponent<Rigidbody>().AddRelativeTorque(rigidBodyTorque);
        }

    }

}
