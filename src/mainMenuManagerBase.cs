/*
 * Base menu manager; updateGui does nothing unless overridden.
 */
using UnityEngine;

public class mainMenuManagerBase : MonoBehaviour
{

	public virtual void updateGui(){}
}
