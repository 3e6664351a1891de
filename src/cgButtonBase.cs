/*
 * Base for clickable click-game objects; clickGameRay passes its clickGameType to
 * clickGameManager.select.
 */
using UnityEngine;

public class cgButtonBase : MonoBehaviour
{
    public bool active;
    public bool playing;
    public clickGameType clickGameType;
}
