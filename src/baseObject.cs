/*
 * Base for characters: Start runs iniChara, which prepares the IChara and, when the model manager
 * has a current model, applies that model's info.
 */
using UnityEngine;

public class baseObject : MonoBehaviour {
    public IChara iChara;
    modelInfo modelInfo;

    public virtual void Start() {
        iniChara();
    }

    public virtual void iniChara() {
        iChara.ini();
        modelInfo = iChara.iModelManager.getCurrentModel();
        if (modelInfo) {
            iChara.iModelManager.setIniInfo(modelInfo);
        }
    }

    public virtual void resetChara(bool iniLevel) {

    }
}
