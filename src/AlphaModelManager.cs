/*
 * Sets the alpha of the "_Color" property on every material of each listed object's Renderer,
 * either once or as a timed effect. The timed overload also stores the list, a countdown and a
 * playing flag. Update lowers the countdown each frame and, once it reaches zero or below, sets
 * alpha back to 1 on those same materials.
 */
using UnityEngine;
using System.Collections.Generic;
public class AlphaModelManager:MonoBehaviour{
    public List<GameObject> mesh;
    public bool playing;
    public float time;

    /// <summary>
    /// Changes alpha immediately with no timer and leaves playing, time and mesh untouched, so a
    /// restore already counting down still fires.
    /// </summary>
    public void exeAlpha(List<GameObject> mesh,float alpha){
        for(int i=0;i<mesh.Count;i++){
            Material[] mats=mesh[i].GetComponent<Renderer>().materials;
            for(int j=0;j<mats.Length;j++){
                Color nowColor=mesh[i].GetComponent<Renderer>().materials[j].GetColor("_Color");
                nowColor.a=alpha;
                mesh[i].GetComponent<Renderer>().materials[j].SetColor("_Color",nowColor);
            }
        }
    }

    public void exeAlpha(List<GameObject> mesh,float alpha,float damageTime){
        for(int i=0;i<mesh.Count;i++){
            Material[] mats=mesh[i].GetComponent<Renderer>().materials;
            for(int j=0;j<mats.Length;j++){
                Color nowColor=mesh[i].GetComponent<Renderer>().materials[j].GetColor("_Color");
                nowColor.a=alpha;
                mesh[i].GetComponent<Renderer>().materials[j].SetColor("_Color",nowColor);
            }
        }
        playing=true;
        time=damageTime;
        // Stored so Update restores these objects. A new call replaces the list and restarts the
        // countdown, for example damageTime 0.5 brings alpha back to 1 after about half a second.
        this.mesh=mesh;
    }

    public void Update(){
        if(playing){
            time-=Time.deltaTime;
            if(time<=0){
                for(int i=0;i<mesh.Count;i++){
                    playing=false;
                    Material[] mats=mesh[i].GetComponent<Renderer>().materials;
                    for(int j=0;j<mats.Length;j++){
                        Color nowColor=mesh[i].GetComponent<Renderer>().materials[j].GetColor("_Color");
                        nowColor.a=1;
                        mesh[i].GetComponent<Renderer>().materials[j].SetColor("_Color",nowColor);
                    }
                }
            }
        }
    }
}
