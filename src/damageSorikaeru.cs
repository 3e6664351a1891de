/*
 * Knocks a character back from a bullet. play copies the bullet's knockback speed and deceleration
 * and, when directionOnOff is set, turns the character to face the bullet and sets its move
 * direction away from it. updateSorikaeru, run each frame during damage stiffness, applies the
 * current speed and lowers it. IDamageSorikaeri forwards both calls.
 */
using UnityEngine;

public class DamageSorikaeri : MonoBehaviour
{
    /// <summary>
    /// バレットのダメージを受けた際のノックバック処理。
    /// 弾の位置から押し戻す向きを求め、速度を減速させながら移動させる。
    /// </summary>
    public float knockBackSpeed = 1;
    public float knockBackDecelerate=1;
    public bool directionOnOff;
    public IChara iChara;
    Vector3 muki;

    // 更新処理
    public void updateSorikaeru()
    {
        iChara.iCharaControl.setSpeed(knockBackSpeed);
        // Speed falls linearly and stops at 0; e.g. speed 3 with deceleration 6 reaches 0 after
        // 0.5 s.
        knockBackSpeed = Mathf.Clamp(knockBackSpeed - Time.deltaTime * knockBackDecelerate, 0, 999);
    }

    public void play(bullet bullet)
    {
        knockBackSpeed = bullet.knockBackSpeed;
        knockBackDecelerate = bullet.knockBackDecelerate;
        if (directionOnOff)
        {

            // The bullet point is taken at the character's own height, so the turn and push stay
            // horizontal.
            iChara.transform.LookAt(new Vector3(bullet.transform.position.x, iChara.transform.position.y, bullet.transform.position.z));
            // muki points from the bullet to the character, so the push is away from the shot.
            muki = iChara.transform.position - new Vector3(bullet.transform.position.x, iChara.transform.position.y, bullet.transform.position.z);
            iChara.iCharaControl.setMoveDirection(muki.normalized);
        }

    }
}

public class IDamageSorikaeri : MonoBehaviour
{
    public DamageSorikaeri damageSorikaeri;
    public void play(bullet bullet)
    {
        damageSorikaeri.play(bullet);
    }
    public void updateSorikaeru()
    {
        damageSorikaeri.updateSorikaeru();
    }
}
