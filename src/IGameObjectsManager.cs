/*
 * Passes a spawn manager into the linked GameObjectsManager's iSpawnManager field.
 */
using UnityEngine;

public class IGameObjectsManager : MonoBehaviour
{
    public GameObjectsManager gameObjectsManager;

    public void setISpawnManager(ISpawnManager iSpawnManager)
    {
        gameObjectsManager.iSpawnManager = iSpawnManager;
    }
}
