/*
 * Describes one attack as data: damage, speeds, knockback, firing range, owner, team, bullet list,
 * animation index, and several paired time and move values. The class has no logic of its own;
 * other code reads these fields.
 */
using UnityEngine;

public class skill : MonoBehaviour
{

    public string skillName;

    public bulletFightType bulletFightType;
    public int damage;
    int bulletSpeedLevel;
    public float baseSpeed = 5f;
    public float attackintervalTime = 1f;
    public float knockBackSpeed = 6;
    public float knockBackDecelerate = 15;
    public float sekkinTime;
    public float sekkinMove;
    public float tameTime;
    public float tameMove;
    public float maeTime;
    public float attackMove;
    public float atoTime;
    public float firingRange;
    public float bulletSpeed;
    public GameObject owner;
    public string team;
    public bulletList bulletList;
    public int animationBangou;
}
