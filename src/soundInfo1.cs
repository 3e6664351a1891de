using UnityEngine;

/// <summary>
/// One sound with the volume and pitch it plays at.
/// </summary>
[System.Serializable]
public class soundInfo1
{
    public AudioClip audioClip;
    public float volume = 1;
    public float pitch = 1;
}
