using UnityEngine;

public class bulletScale : MonoBehaviour
{
    public Vector3 scale;
    Vector3 startScale;
    private void Awake()
    {
        startScale = transform.localScale;
    }
    /// <summary>
    /// A bullet armed again starts from its first size.
    /// </summary>
    public void start()
    {
        transform.localScale = startScale;
    }
    private void Update()
    {
        // Growth follows bulletMove speed, e.g. speed 20 grows by scale*2 per second.
        transform.localScale += scale * Time.deltaTime * GetComponent<bulletMove>().speed*0.1f;
    }
}
