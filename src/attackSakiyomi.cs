/*
 * Predicts an aim point for a moving target from its motion since the last call and the current
 * weapon's bullet speed.
 */
using UnityEngine;

public class attackSakiyomi : MonoBehaviour
{
    public Transform target_taihi;
    public Vector3 targetPos_taihi;
    public weaponChange weaponChange;

    public Vector3 sakiyomi(Transform target) {
        Vector3 targetMove = Vector3.zero;
        Vector3 targetPos = target.position;
        // The first call on a target only records it and returns its position unchanged.
        if(target == target_taihi) {
            targetMove = target.position - targetPos_taihi;
            targetPos_taihi = target.position;

            float speed = weaponChange.currentWeapon.GetComponent<weaponBullet>().bulletSpeed;
            float distance=0;
            // Tries up to nine steps ahead and stops at the first one the bullet covers; e.g.
            // target at (0,0,12) from the shooter, moving (1,0,0), speed 5: distances 12.04 > 5,
            // 12.17 > 10, 12.37 <= 15, so it aims at (3,0,12).
            for(var i = 1; i < 10; i++) {
                 targetPos = target.position + (i * targetMove);
                 distance = Vector3.Distance(transform.position, targetPos);
                 if(distance <= speed * i) {
                    break;
                }
            }
        }

        target_taihi = target;
        return targetPos;
    }
}
