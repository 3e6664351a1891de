/*
 * Carries the dousa text that ray checks show on the dousa panel when their ray hits this object.
 */
using UnityEngine;

public class dousaInfo : MonoBehaviour {
    public string dousa;


}
