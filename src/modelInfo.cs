/*
 * Holds per-model references and settings that setInfo copies into the given modelManager. The
 * manager gets this object and any assigned weapon bullet and equipment points. The model's status
 * goes to the character's status, and agent_radius goes to the first NavMeshAgent under the
 * character.
 */
using System.Collections.Generic;
using UnityEngine;

public class modelInfo : MonoBehaviour
{
    public string objName;
    public modelManager modelManager;
    public GameObject model;
    public List<GameObject>modelMesh;
    public atariHantei atariHantei;
    public Vector3 pos;

    public GameObject mainWeaponBulletPos;
    public GameObject mainWeaponEquipmentPos;
    public GameObject cameraPosFps;
    public GameObject cameraPosTps;

    public float agent_radius;

    public IStatus iStatus;
    public iniItemManager iniItemManager;

    public void Start() {
        // Falls back to the parent's modelManager when none was assigned in the inspector.
        if(modelManager == null) {
            modelManager = transform.parent.GetComponent<modelManager>();
        }
    }

    public virtual void setInfo(modelManager modelManager) {
        this.modelManager = modelManager;
        modelManager.modelObj = this;
        if (mainWeaponBulletPos) {
            modelManager.mainWeaponBulletPos = mainWeaponBulletPos.transform;
        }

        if(mainWeaponEquipmentPos) {
            modelManager.mainWeaponEquipmentPos = mainWeaponEquipmentPos.transform;
        }

        modelManager.iChara.iStatus.setStatus(iStatus);

        if (modelManager.iChara.GetComponentInChildren<UnityEngine.AI.NavMeshAgent>()) {
            modelManager.iChara.GetComponentInChildren<UnityEngine.AI.NavMeshAgent>().radius = agent_radius;
        }
    }
}
