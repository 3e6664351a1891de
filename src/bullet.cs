/*
 * A fired projectile: infoSet arms it from a weaponBullet, copying owner, team, speed, damage and
 * knockback, restarting its helper components and activating it. Each frame bulletDistance may end
 * it at its range, and trigger contacts go to bulletOnTriggerEnter, which calls hitEnd to show the
 * impact effect before end deactivates it.
 */
using UnityEngine;
using UnityEngine.UI;

public class bullet : MonoBehaviour
{
    float speed;
    public int damage;
    public GameObject owner;
    public string team;
    public float knockBackSpeed;
    public float knockBackDecelerate;

    public LayerMask hitLayers;

    public GameObject fireEffect;
    public GameObject impactEffect;
    public bulletOnTriggerEnter bulletOnTriggerEnter;
    public bulletDistance bulletDistance;
    public bulletMove bulletMove;

    public void setDamage(int damage) {
        this.damage = damage;
    }

    private void Update() {
        if(bulletDistance) {
            bulletDistance.update(this);
        }
    }

    public void infoSet(weaponBullet weaponBullet){
        owner = weaponBullet.owner;
        this.team = weaponBullet.team;
        speed = weaponBullet.bulletSpeed;
        // The owner's attack power is added to the weapon's damage, e.g. 10 + 3 = 13; the owner
        // needs an IChara whose iStatus carries IStatus.
        damage = weaponBullet.damage+weaponBullet.owner.GetComponent<IChara>().iStatus.GetComponent<IStatus>().getAttackPower();
        knockBackDecelerate = weaponBullet.knockBackDecelerate;
        knockBackSpeed = weaponBullet.knockBackSpeed;

        // The weapon's firing range is how far the bullet flies.
        if (bulletDistance) {
            bulletDistance.firingRange = weaponBullet.firingRange;
            bulletDistance.start();
        }
        if (GetComponent<bulletScale>()) {
            GetComponent<bulletScale>().start();
        }

        if (bulletOnTriggerEnter) {
            bulletOnTriggerEnter.start();
        }

        // The base bulletMove does not use the direction argument and flies along the bullet's own
        // forward, so the bullet must already face its heading.
        GetComponent<bulletMove>().setSpeed(speed,owner.transform.forward);

        if(GetComponent<bulletTarget>()){
            // Passing the owner's team lets bulletTarget skip that team's characters.
            GetComponent<bulletTarget>().setTarget(owner.GetComponent<team>().team1);
        }


        GetComponent<materialChange>().materialChangeSet(weaponBullet.team);

        if(fireEffect) {
            // Detached so the fire effect stays where the shot began.
            fireEffect.transform.SetParent(null);
            fireEffect.transform.position = transform.position;
            fireEffect.SetActive(true);
            fireEffect.GetComponent<ParticleSystem>().Play();
        }

        if (impactEffect) {
            impactEffect.transform.position = transform.position;
            // Kept as a hidden child so it rides with the bullet until hitEnd.
            impactEffect.transform.SetParent(transform);
            impactEffect.SetActive(false);
        }

        gameObject.SetActive(true);
    }

    private void OnTriggerEnter(Collider hitObject)
    {
        bulletOnTriggerEnter.exe(hitObject,this);
    }

    public void hitEnd() {
        if (impactEffect) {
            impactEffect.SetActive(true);
            // Detached so it keeps playing after end deactivates the bullet.
            impactEffect.transform.SetParent(null);
            impactEffect.GetComponent<ParticleSystem>().Play();
        }
        end();
    }
    
    /// <summary>
    /// Also reached from bulletDistance when the range runs out, which shows no impact effect.
    /// </summary>
    public void end() {
        gameObject.SetActive(false);
        bulletMove.playing = false;
        bulletOnTriggerEnter.playing = false;
    }
}
