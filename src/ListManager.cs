/*
 * Holds scene references to the item, bullet and enemy list managers.
 */
using UnityEngine;

public class ListManager : MonoBehaviour
{


    public itemListManager itemListManager;

    public bulletList bulletList;

    public enemyList enemyList;
}
