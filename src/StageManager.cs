using UnityEngine;

/// <summary>
/// Holds references to stage object groups; it has no behaviour of its own.
/// </summary>
public class StageManager : MonoBehaviour {

    public GameObject traps;
    public GameObject enemys;
    public GameObject treasureChests;
    public GameObject keyItems;

    // Start is called before the first frame update
    void Start()
    {
        
    }

}
