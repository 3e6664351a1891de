/*
 * Holds a single aiStateBase reference for other components to read.
 */
using UnityEngine;

public class iNormalAi : MonoBehaviour {
    public aiStateBase normalAi;
}
