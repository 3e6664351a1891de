/*
 * Holds the spawn manager reference that IGameObjectsManager assigns.
 */
using UnityEngine;

public class GameObjectsManager : MonoBehaviour
{
    public ISpawnManager iSpawnManager;
}
