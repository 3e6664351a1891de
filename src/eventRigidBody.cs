/*
 * Event step that sets isKinematic on Rigidbodies, then pushes them with a force and a torque
 * along their local axes. With rigidBodyGroup set it acts on each direct child of rigidBodyObj,
 * not on rigidBodyObj itself or deeper descendants.
 */
using UnityEngine;

public class eventRigidBody : eventbase
{
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfoObj)
    {
        if (eventListInfo.rigidBodyGroup)
        {
            for (int i = 0; i < eventListInfo.rigidBodyObj.transform.childCount; i++)
            {
                // isKinematic is set first, so a body made kinematic here ignores the force and
                // torque that follow; every child needs a Rigidbody.
                eventListInfo.rigidBodyObj.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = eventListInfo.rigidBodyIsKinematic;
                eventListInfo.rigidBodyObj.transform.GetChild(i).GetComponent<Rigidbody>().AddRelativeForce(eventListInfo.rigidBodyForce);
                eventListInfo.rigidBodyObj.transform.GetChild(i).GetComponent<Rigidbody>().AddRelativeTorque(eventListInfo.rigidBodyTorque);
            }
        }
        else
        {
            eventListInfo.rigidBodyObj.GetComponent<Rigidbody>().isKinematic = eventListInfo.rigidBodyIsKinematic;
            eventListInfo.rigidBodyObj.GetComponent<Rigidbody>().AddRelativeForce(eventListInfo.rigidBodyForce);
            eventListInfo.rigidBodyObj.GetComponent<Rigidbody>().AddRelativeTorque(eventListInfo.rigidBodyTorque);
        }
        return 0;
    }
}
