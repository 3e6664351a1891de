/*
 * On Start, makes the character of modelInfo's model manager this bullet's owner, if a model
 * manager is set.
 */
using UnityEngine;

public class keepBullet : MonoBehaviour
{
    public modelInfo modelInfo;

    private void Start() {
        if (modelInfo.modelManager) {
            GetComponent<bullet>().owner = modelInfo.modelManager.iChara.gameObject;
        }
    }
}
