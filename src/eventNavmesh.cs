/*
 * Event step that logs the agent's current area mask, then replaces it with the event's
 * navMeshAreaMask.
 */
using UnityEngine;
using UnityEngine.AI;

public class eventNavmesh : eventbase
{
    public NavMeshAgent navMeshAgent;
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfoObj)
    {
        Debug.Log(navMeshAgent.areaMask);
        navMeshAgent.areaMask = eventListInfo.navMeshAreaMask;
        return 0;
    }
}
