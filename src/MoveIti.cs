using UnityEngine;

/// <summary>
/// Update and Start are empty; it has no behaviour.
/// </summary>
public class MoveIti : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
