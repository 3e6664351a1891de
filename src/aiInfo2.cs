/*
 * Serializable data that pairs an input name with an AI action and an array of actions, each with
 * a kakuritu value, kept as an array on a component.
 */
using UnityEngine;



[System.Serializable]
public class SF
{
    public aiType aiAction;
    public float kakuritu;
}

[System.Serializable]
public class aiInfo1
{
    public string inputName;
    public aiType InputAiAction;
    public SF[] nameKakuritu;

}

public class aiInfo : MonoBehaviour
{
    public aiInfo1[] aiinfo1;
}
