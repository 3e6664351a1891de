/*
 * Copies components between GameObjects by reflection: each method adds a component of the
 * source's exact type to the target and assigns the source's values to it member by member.
 * copyAllComponent does this for every component after the first, using public instance
 * properties. copySelectComponent does one component the same way and also skips NavMeshAgent
 * names, while copySelectComponent2 copies public instance fields instead. Each method skips a
 * fixed list of member names, so those members keep the new component's defaults.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;


public class bootBase:MonoBehaviour
{

	public virtual void bootStart ()
	{
	}

	public void copyAllComponent (GameObject from, GameObject to)
	{
		Component[] components = from.GetComponents<Component> ();

		// Starting at 1 skips index 0, which Unity returns as the Transform, a component the
		// target already has.
		for (int i = 1; i < components.Length; i++) {
			Type type = components [i].GetType ();

			object org = Convert.ChangeType (components [i], type);

			object dest = Convert.ChangeType (to.AddComponent (type), type);

			// A component that AddComponent gives back as null gets no values, and the loop moves
			// on to the next one.
			if (dest == null)
				continue;

			// Only public instance properties are walked here; fields are left at the new
			// component's values.
			PropertyInfo[] props1 = org.GetType ().GetProperties (BindingFlags.Public | BindingFlags.Instance);

			// Both arrays come from the same runtime type, so index j names the same property on
			// the source and on the copy.
			PropertyInfo[] props2 = dest.GetType ().GetProperties (BindingFlags.Public | BindingFlags.Instance);

			for (int j = 0; j < props1.Length; j++) {

				// The names skipped below cover runtime state such as velocity or isGrounded,
				// shortcut references to other components, the position and rotation the copy
				// keeps, and the object's name.
				if (props1 [j].Name == "worldCenterOfMass") {
					continue;
				}

				if (props1 [j].Name == "isGrounded") {
					continue;
				}

				if (props1 [j].Name == "velocity") {
					continue;
				}
				if (props1 [j].Name == "collisionFlags") {
					continue;
				}
				if (props1 [j].Name == "attachedRigidbody") {
					continue;
				}

				if (props1 [j].Name == "transform") {
					continue;
				}
				if (props1 [j].Name == "gameObject") {
					continue;
				}
				if (props1 [j].Name == "rigidbody") {
					continue;
				}
				if (props1 [j].Name == "rigidbody2D") {
					continue;
				}
				if (props1 [j].Name == "camera") {
					continue;
				}
				if (props1 [j].Name == "light") {
					continue;
				}
				if (props1 [j].Name == "animation") {
					continue;
				}
				if (props1 [j].Name == "constantForce") {
					continue;
				}
				if (props1 [j].Name == "renderer") {
					continue;
				}
				if (props1 [j].Name == "audio") {
					continue;
				}
				if (props1 [j].Name == "guiText") {
					continue;
				}
				if (props1 [j].Name == "networkView") {
					continue;
				}
				if (props1 [j].Name == "guiElement") {
					continue;
				}
				if (props1 [j].Name == "guiTexture") {
					continue;
				}
				if (props1 [j].Name == "collider") {
					continue;
				}
				if (props1 [j].Name == "collider2D") {
					continue;
				}
				if (props1 [j].Name == "hingeJoint") {
					continue;
				}
				if (props1 [j].Name == "particleEmitter") {
					continue;
				}
				if (props1 [j].Name == "particleSystem") {
					continue;
				}
				if (props1 [j].Name == "bounds") {
					continue;
				}
				if (props1 [j].Name == "isActiveAndEnabled") {
					continue;
				}
				if (props1 [j].Name == "rotation") {
					continue;
				}
				if (props1 [j].Name == "position") {
					continue;
				}
				if (props1 [j].Name == "name") {
					continue;
				}

				// Read-only properties cannot be copied.
				if (!props2 [j].CanWrite) {
					continue;
				}
				props2 [j].SetValue (dest, props1 [j].GetValue (org, null), null);

			}

		}
	}


	/// <summary>
	/// Copies one caller-chosen component onto the target, using the same property walk as
	/// copyAllComponent.
	/// </summary>
	public void copySelectComponent (Component component, GameObject to)
	{
		Type type = component.GetType ();

		object org = Convert.ChangeType (component, type);

		object dest = Convert.ChangeType (to.AddComponent (type), type);


		PropertyInfo[] props1 = org.GetType ().GetProperties (BindingFlags.Public | BindingFlags.Instance);

		PropertyInfo[] props2 = dest.GetType ().GetProperties (BindingFlags.Public | BindingFlags.Instance);

		for (int j = 0; j < props1.Length; j++) {


			if (props1 [j].Name == "worldCenterOfMass") {
				continue;
			}

			if (props1 [j].Name == "isGrounded") {
				continue;
			}

			if (props1 [j].Name == "velocity") {
				continue;
			}
			if (props1 [j].Name == "collisionFlags") {
				continue;
			}
			if (props1 [j].Name == "attachedRigidbody") {
				continue;
			}

			// These names are NavMeshAgent path and navigation state, so a copied agent starts
			// without the source's path, destination or stop state.
			if (props1 [j].Name == "steeringTarget") {
				continue;
			}
			if (props1 [j].Name == "desiredVelocity") {
				continue;
			}
			if (props1 [j].Name == "remainingDistance") {
				continue;
			}
			if (props1 [j].Name == "isOnOffMeshLink") {
				continue;
			}
			if (props1 [j].Name == "currentOffMeshLinkData") {
				continue;
			}
			if (props1 [j].Name == "nextOffMeshLinkData") {
				continue;
			}
			if (props1 [j].Name == "hasPath") {
				continue;
			}
			if (props1 [j].Name == "pathPending") {
				continue;
			}
			if (props1 [j].Name == "isPathStale") {
				continue;
			}
			if (props1 [j].Name == "pathStatus") {
				continue;
			}
			if (props1 [j].Name == "pathEndPosition") {
				continue;
			}
			if (props1 [j].Name == "isStopped") {
				continue;
			}
			if (props1 [j].Name == "navMeshOwner") {
				continue;
			}
			if (props1 [j].Name == "isOnNavMesh") {
				continue;
			}


			if (props1 [j].Name == "transform") {
				continue;
			}
			if (props1 [j].Name == "gameObject") {
				continue;
			}
			if (props1 [j].Name == "rigidbody") {
				continue;
			}
			if (props1 [j].Name == "rigidbody2D") {
				continue;
			}
			if (props1 [j].Name == "camera") {
				continue;
			}
			if (props1 [j].Name == "light") {
				continue;
			}
			if (props1 [j].Name == "animation") {
				continue;
			}
			if (props1 [j].Name == "constantForce") {
				continue;
			}
			if (props1 [j].Name == "renderer") {
				continue;
			}
			if (props1 [j].Name == "audio") {
				continue;
			}
			if (props1 [j].Name == "guiText") {
				continue;
			}
			if (props1 [j].Name == "networkView") {
				continue;
			}
			if (props1 [j].Name == "guiElement") {
				continue;
			}
			if (props1 [j].Name == "guiTexture") {
				continue;
			}
			if (props1 [j].Name == "collider") {
				continue;
			}
			if (props1 [j].Name == "collider2D") {
				continue;
			}
			if (props1 [j].Name == "hingeJoint") {
				continue;
			}
			if (props1 [j].Name == "particleEmitter") {
				continue;
			}
			if (props1 [j].Name == "particleSystem") {
				continue;
			}
			if (props1 [j].Name == "bounds") {
				continue;
			}

			if (props1 [j].Name == "isActiveAndEnabled") {
				continue;
			}
			if (props1 [j].Name == "destination") {
				continue;
			}
			if (props1 [j].Name == "path") {
				continue;
			}
			if (props1 [j].Name == "rotation") {
				continue;
			}
			if (props1 [j].Name == "position") {
				continue;
			}
			if (props1 [j].Name == "name") {
				continue;
			}
			// Only props2 entries with a setter are assigned, so read-only properties are passed
			// over here as well.
			if (!props2 [j].CanWrite) {
				continue;
			}

			props2 [j].SetValue (dest, props1 [j].GetValue (org, null), null);

		}
	}



	/// <summary>
	/// Copies one component through its public instance fields rather than its properties, which
	/// suits scripts whose settings are public fields.
	/// </summary>
	public void copySelectComponent2 (Component component, GameObject to)
	{
		Type type = component.GetType ();

		object org = Convert.ChangeType (component, type);

		object dest = Convert.ChangeType (to.AddComponent (type), type);


		FieldInfo[] props1 = org.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance);

		FieldInfo[] props2 = dest.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance);

		for (int j = 0; j < props1.Length; j++) {

			// The same name list is applied to fields, so a public field with one of these names,
			// such as a script's own velocity or position, keeps the copy's default.
			if (props1 [j].Name == "worldCenterOfMass") {
				continue;
			}

			if (props1 [j].Name == "isGrounded") {
				continue;
			}

			if (props1 [j].Name == "velocity") {
				continue;
			}
			if (props1 [j].Name == "collisionFlags") {
				continue;
			}
			if (props1 [j].Name == "attachedRigidbody") {
				continue;
			}

			if (props1 [j].Name == "transform") {
				continue;
			}
			if (props1 [j].Name == "gameObject") {
				continue;
			}
			if (props1 [j].Name == "rigidbody") {
				continue;
			}
			if (props1 [j].Name == "rigidbody2D") {
				continue;
			}
			if (props1 [j].Name == "camera") {
				continue;
			}
			if (props1 [j].Name == "light") {
				continue;
			}
			if (props1 [j].Name == "animation") {
				continue;
			}
			if (props1 [j].Name == "constantForce") {
				continue;
			}
			if (props1 [j].Name == "renderer") {
				continue;
			}
			if (props1 [j].Name == "audio") {
				continue;
			}
			if (props1 [j].Name == "guiText") {
				continue;
			}
			if (props1 [j].Name == "networkView") {
				continue;
			}
			if (props1 [j].Name == "guiElement") {
				continue;
			}
			if (props1 [j].Name == "guiTexture") {
				continue;
			}
			if (props1 [j].Name == "collider") {
				continue;
			}
			if (props1 [j].Name == "collider2D") {
				continue;
			}
			if (props1 [j].Name == "hingeJoint") {
				continue;
			}
			if (props1 [j].Name == "particleEmitter") {
				continue;
			}
			if (props1 [j].Name == "particleSystem") {
				continue;
			}
			if (props1 [j].Name == "bounds") {
				continue;
			}

			if (props1 [j].Name == "isActiveAndEnabled") {
				continue;
			}
			if (props1 [j].Name == "rotation") {
				continue;
			}
			if (props1 [j].Name == "position") {
				continue;
			}
			if (props1 [j].Name == "name") {
				continue;
			}

			// There is no write check here, unlike the property methods; each field whose name is
			// not listed above is assigned the source's value.
			props2 [j].SetValue (dest, props1 [j].GetValue (org));

		}
	}
}
