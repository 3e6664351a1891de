/*
 * Picks which attack implementation this object uses. The index from playerMode selects a prefab
 * in actionAttackPackageList. That prefab's actionAttackBase is passed to copySelectComponent2 for
 * this object, and IActionAttack is pointed at the actionAttackBase then found here.
 */
using System.Collections.Generic;
using UnityEngine;
public class actionAttackBoot : bootBase
{
    public List<GameObject> actionAttackPackageList;
    public int bootBangou;
    public playerMode playerMode;
    Component component;
    

    public override void bootStart()
    {
        bootBangou = playerMode.getActionAttackBootBangou();
        component = actionAttackPackageList[bootBangou].GetComponent<actionAttackBase>();
        copySelectComponent2(component, gameObject);
        GetComponent<IActionAttack>().actionAttack = GetComponent<actionAttackBase>();
    }

}
