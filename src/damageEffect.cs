/*
 * Switches the renderer to changeColor on play and back to baseColor in Update once inputTime
 * seconds have passed.
 */
using UnityEngine;

public class damageEffect:MonoBehaviour{
    public bool playing;
    public float time;
    public Material baseColor;
    public Material changeColor;
    public float inputTime=0.1f;

    void Update(){
        if(playing){
            // The clamp stops time from falling below -1.
            time=Mathf.Clamp(time-Time.deltaTime,-1,999);
            if(time<=0){
                playing=false;
                GetComponent<Renderer>().material=baseColor;
            }
        }
    }

    public void play(){
        playing=true;
        GetComponent<Renderer>().material=changeColor;
        time=inputTime;
    }

    public void baseColorSet(Material material){
        baseColor=material;
    }
}
