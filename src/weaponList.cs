/*
 * Holds the weapons that itemListManager searches by name.
 */
using System.Collections.Generic;
using UnityEngine;

public class weaponList : MonoBehaviour
{
    public List<weapon> weapons;
}
