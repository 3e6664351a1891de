/*
 * Holds the GameObjects listed in weaponAiBattleTypeList.
 */
using System.Collections.Generic;
using UnityEngine;

public class weaponAiBattleTypeManager : MonoBehaviour
{

    public List<GameObject> weaponAiBattleTypeList;

    public weaponAiBattleTypeManager() { 
    
    }

}
