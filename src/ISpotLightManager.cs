/*
 * Gives other components a reachable reference to a spotLightManager.
 */
using UnityEngine;

public class ISpotLightManager : MonoBehaviour
{
    public spotLightManager spotLightManager;
}
