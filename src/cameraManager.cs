/*
 * Declares a MonoBehaviour that has no fields or methods.
 */
using UnityEngine;

public class cameraManager : MonoBehaviour
{
}
