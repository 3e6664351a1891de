/*
 * Inspector toggles for testing: setPlayerSpeed applies playerSpeed once, and muteki refills HP
 * every frame. The one-shot enemyKill and damage flags reset themselves; damage also finds an
 * object named enemy when none is set.
 */
using UnityEngine;

public class testPlayer : MonoBehaviour {
    public bool enemyKill;
    public int addExperience;
    public GameObject attackEnemy;
    public bool damage;
    public int damagePoint;
    public bool muteki;
    public bool setPlayerSpeed;
    public IChara iChara;
    public int playerSpeed;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        if (setPlayerSpeed) {
            setPlayerSpeed = false;
            IActionMove iActionMove = iChara.iActionManager.getIActionMove();
            // The speed is applied only when the move action exists.
            if (iActionMove.actionMove) {
                iActionMove.actionMove.setMoveSpeed(playerSpeed);
            }
        }
        if (muteki) {
            // Reads the IChara on this same object, not the iChara field.
            GetComponent<IChara>().iStatus.GetComponent<IStatus>().setHp(GetComponent<IChara>().iStatus.GetComponent<IStatus>().getHpMax());
        }

        if (enemyKill) {
            enemyKill = false;
        }

        if (damage) {
            damage = false;
            if (!attackEnemy) {
                attackEnemy = GameObject.Find("enemy");
            }

        }
    }
}
