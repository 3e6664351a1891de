/*
 * Component whose Start and Update contain no statements.
 */
using UnityEngine;

public class normalBase : MonoBehaviour
{

    void Start()
    {
        
    }

    void Update()
    {
    }
}
