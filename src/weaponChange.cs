/*
 * Swaps a character's equipped weapon. weaponChangeExe destroys the old instance, looks the name
 * up in itemManager, instantiates the result under the model's main weapon point, registers it
 * with weaponManager, initializes its IWeapon with iChara and copies its weaponBullet values into
 * weaponManager. ini picks the starting weapon from the model's iniItemManager slot; weaponOff
 * destroys the instance but keeps weaponName so weaponOn can rebuild it.
 */
using UnityEngine;

public class weaponChange : MonoBehaviour
{
    public weaponManager weaponManager;
    public bulletList bulletList;

    public string weaponName;
    [SerializeField] weapon CurrentWeapon;

    public IModelManager iModelManager;
    public itemManager itemManager;
    public IChara iChara;
    int mainWeaponBangou;
    string itemName;

    public weapon currentWeapon {
        get {
            return CurrentWeapon;
        }

        set { 
            CurrentWeapon = value; 
        }
    }

    private void Start() {
        bulletList = iChara.iMainManager.getListManager().getBulletList();
    }

    public void ini(GameObject owner) {
        mainWeaponBangou=iChara.iModelManager.getCurrentModel().GetComponent<modelInfo>().iniItemManager.mainWeaponBangou;

        itemName = iChara.iItemManager.getItemName(mainWeaponBangou);
        // An empty item name means no starting weapon; nothing is equipped and a message is
        // logged.
        if(itemName != string.Empty) {
            weaponChangeExe(itemName, owner);
        }
        else {
            Debug.Log("初期装備がない");
        }
    }

    public virtual void weaponChangeExe(string weaponName,GameObject owner) {
        // Stored before the lookup, so weaponOn retries the same name even after a failed lookup.
        this.weaponName = weaponName;

        if (currentWeapon) {
            Destroy(currentWeapon.gameObject);
        }

        // An unknown name leaves nothing equipped (getWeapon logs it).
        currentWeapon = itemManager.getWeapon(weaponName);
        if (currentWeapon) {
            // The itemManager result is copied, so parenting and setup touch the instance, not the
            // source object.
            currentWeapon = Instantiate(currentWeapon);
            weaponManager.setEquipMent(currentWeapon);
            currentWeapon.GetComponent<IWeapon>().ini(iChara);
            currentWeapon.transform.SetParent(iModelManager.getmainWeaponEquipmentPos());
            // Zero local position and rotation seat the weapon exactly on the equipment point.
            currentWeapon.transform.localPosition = Vector3.zero;
            currentWeapon.transform.localEulerAngles = Vector3.zero;

            // The weapon must carry a weaponBullet.
            weaponManager.setAttackintervalTimeInput(currentWeapon.GetComponent<weaponBullet>());
        }
    }

    public void weaponOn(GameObject owner) {
        weaponChangeExe(weaponName, owner);
    }

    public void weaponOff() {
        if (currentWeapon) {
            Destroy(currentWeapon.gameObject);
        }
    }
}
