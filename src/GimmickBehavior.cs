/*
 * Empty MonoBehaviour base that JumpDai, KabeJump, StopDai and TurnDai extend.
 */
using UnityEngine;

public class GimmickBehavior : MonoBehaviour
{
}
