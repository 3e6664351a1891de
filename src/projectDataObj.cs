/*
 * Holds one assignable GameObject reference named model, with no logic.
 */
using UnityEngine;

public class projectDataObj : MonoBehaviour {

	public GameObject model;

}
