/*
 * Holds GameObject slots set in the Inspector for two weapons, upper and lower body, head and
 * sousyoku.
 */
using UnityEngine;

public class equipment : MonoBehaviour
{

    public GameObject mainWeapon;
    public GameObject subWeapon;
    public GameObject upperbody;
    public GameObject lowerbody;
    public GameObject head;
    public GameObject sousyoku;

}
