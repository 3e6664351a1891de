using UnityEngine;

public class destroy : MonoBehaviour
{

    public float destroyTime;

    // Start is called before the first frame update
    void Start()
    {
        // Destruction is scheduled once at Start, so changing destroyTime afterwards has no
        // effect; zero destroys at frame end.
        Destroy(this.gameObject, destroyTime);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
