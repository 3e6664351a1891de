/*
 * A GimmickTrigger subtype that adds nothing to the base class.
 */
using UnityEngine;


public class AutoTriggerGimmick : GimmickTrigger {
}
