/*
 * Holds the background music clip assigned to a map.
 */
using UnityEngine;

public class soundManagerInfo : MonoBehaviour
{
    public AudioClip mapBgm;
}
