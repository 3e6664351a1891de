/*
 * Holds a reference to another ITrapObjectsManager component, exposed in the Inspector.
 */
using UnityEngine;

public class ITrapObjectsManager : MonoBehaviour
{
    public ITrapObjectsManager iTrapObjectsManager;
}
