/*
 * A component that only holds a reference to a mainManager.
 */
using UnityEngine;

public class inputManagerBase : MonoBehaviour
{
    public mainManager mainManager;
}
