/*
 * Forwards both alpha calls unchanged to the assigned AlphaModelManager, which must be set before
 * either call.
 */
using UnityEngine;
using System.Collections.Generic;

public class IAlphaModelManager : MonoBehaviour
{
    public AlphaModelManager alphaModelManager;

    public void exeAlpha(List<GameObject> modelMesh,float alpha,float damageTime){
        alphaModelManager.exeAlpha(modelMesh,alpha,damageTime);
    }

    public void exeAlpha(List<GameObject> modelMesh, float alpha){
        alphaModelManager.exeAlpha(modelMesh, alpha);
    }

}
