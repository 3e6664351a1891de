using UnityEngine;

public class attackFlashLight : actionAttackBase
{
    public spotLightManager spotLightManager;
    public float enemyDis = 30;
    public float radius = 0.2f;
    public Camera cam;
    public GameObject bullet;

    int layerMask;
    Ray camRay;
    RaycastHit[] col;
    GameObject temaeOj;
    bulletList bulletList;
    GameObject bullet1;
    void Start()
    {
        spotLightManager.attackFlashLight = this;
    }

    public override bool attack()
    {
        // Each call toggles the beam. Returning true removes it from the queue after one toggle.
        playing = !playing;
        spotLightManager.lightOnOff();
        return true;
    }

    // Update is called once per frame
    void Update()
    {
        if (playing)
        {
            layerMask = 1 << LayerMask.NameToLayer("atariHantei");
            // Only the direction of this ray is used. The cast of the beam's radius starts 0.2 units
            // ahead of the camera and reaches enemyDis, hitting only the atariHantei layer.
            camRay = cam.ScreenPointToRay(new Vector3(Screen.width * .5f, Screen.height * .5f, 0));
            col = Physics.SphereCastAll(cam.transform.position + (cam.transform.forward * 0.2f), radius, camRay.direction, enemyDis, layerMask);
            if (col.Length > 0)
            {
                float nearestDis = float.MaxValue;
                temaeOj = null;
                for (int i = 0; i < col.Length; i++)
                {
                    // Hits whose chara is on team "blue" are ignored. SphereCastAll gives no
                    // ordering, so the loop tracks the nearest remaining hit itself.
                    if (col[i].collider.GetComponent<atariHantei>().iChara.GetComponent<team>().team1 == "blue")
                    {
                        continue;
                    }
                    if (col[i].distance < nearestDis)
                    {
                        nearestDis = col[i].distance;
                        temaeOj = col[i].collider.gameObject;
                    }
                }
                // If every hit was blue, no bullet is made.
                if (temaeOj == null)
                {
                    return;
                }
                bulletList = iChara.iMainManager.getListManager().getBulletList();
                // A bullet is made and applied on every frame the beam finds a target, so hits
                // repeat each frame while it stays on; it carries the beam's weaponBullet (damage,
                // team, owner) and ends once it has hit.
                bullet1 = bulletList.addBullet(bullet);
                ////作成したバレットに座標を指定しない場合のバグを解消するための対策
                bullet1.transform.position = transform.position;
                bullet1.transform.rotation = Quaternion.identity;
                bullet1.transform.SetParent(bulletList.transform);
                GetComponent<weaponBullet>().ownerSet(iChara.gameObject, bulletList);
                bullet1.GetComponent<bullet>().infoSet(GetComponent<weaponBullet>());
                temaeOj.GetComponent<atariHantei>().hit(bullet1.GetComponent<bullet>(), iChara.gameObject);
                bullet1.GetComponent<bullet>().end();
            }
        }
    }
}
