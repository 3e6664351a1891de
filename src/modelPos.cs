/*
 * Holds a face transform on a model for other scripts to reference.
 */
using UnityEngine;

public class modelPos : MonoBehaviour {
    public Transform face;

}
