/*
 * Adds nothing to charaControlBase, so its setJumpInfo and updateCharaController do nothing.
 */
using UnityEngine;


public class charaControl_trap:charaControlBase
{
}
