/*
 * Forwarding wrapper around a selectAiStateBase: exe returns the state it picks for a target, and
 * setInfo passes an object through.
 */
using UnityEngine;

public class iSelectAiState : MonoBehaviour
{
    public selectAiStateBase selectAiStateBase;

    public aiStateBase exe(GameObject target)
    {
        return selectAiStateBase.exe(target);
    }

    public void setInfo(GameObject obj)
    {
        selectAiStateBase.setInfo(obj);
    }




}
