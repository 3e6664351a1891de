/*
 * Adds no members to GimmickBehavior and differs only in its type.
 */
using UnityEngine;

public class KabeJump : GimmickBehavior
{
   
}
