/*
 * Drives the Light on each object in lightObjects. Start snapshots their intensity and color.
 * Update may switch them on or off by distance to the object named player, then applies at most
 * one intensity effect, tested in this order: oscillation, random flicker, fade up, fade down.
 * shiningGraduallySet and disappearGraduallySet start the fades and keep playing true until they
 * finish, and lightSet can restore the snapshot.
 */
using System.Collections.Generic;
using UnityEngine;
public class light1 : MonoBehaviour {

    public IPlayerChara iPlayer;

    public bool distanceFlg;

    public List<GameObject> lightObjects;

    public bool randomFlg;

    public bool shiningGraduallyFlg;
    public bool disappearGraduallyFlg;
    public bool lightKougoFlg;
    private float pulseIntensity;
    public float speed;

    public float intensity;//強さ
    public float[] iniIntensity;
    public Color[] iniColor;

    public Color iniEmissionColor;

    public float time = 3;
    public float distance = 30;

    public bool SetLightObjectsFlg;

    public GameObject lightManager;

    // Start is called before the first frame update
    void Start()
    {
        iPlayer = GameObject.Find("player").GetComponent<IPlayerChara>();

        // Only when lightManager is assigned and has childSetFlg set are time, distance and range
        // copied from it.
        if (lightManager && lightManager.GetComponent<lightManager>().childSetFlg)
        {
            time = lightManager.GetComponent<lightManager>().time;
            distance = lightManager.GetComponent<lightManager>().distance;
            // range is applied only to this object's own Light, not to the other entries in
            // lightObjects.
            GetComponent<Light>().range = lightManager.GetComponent<lightManager>().range;
        }

        if (startFalseFlg)
        {
            GetComponent<Light>().enabled = false;
        }

        // This object is added before the snapshot arrays are sized, so its light is included; if
        // it is already in the list, it ends up there twice.
        if (SetLightObjectsFlg)
        {
            lightObjects.Add(this.gameObject);
        }

        // lightObjects must keep this length after Start, because lightSet indexes these arrays by
        // list position.
        iniIntensity = new float[lightObjects.Count];
        iniColor = new Color[lightObjects.Count];

        for (var i = 0; i < lightObjects.Count; i++)
        {
            iniIntensity[i] = lightObjects[i].GetComponent<Light>().intensity;
            iniColor[i] = lightObjects[i].GetComponent<Light>().color;
        }
    }


    private int kasan = 1;

   

    // Update is called once per frame
    void Update()
    {
        if (distanceFlg)
        {
            // When time runs out, the distance test runs once and time resets to 5, not to its
            // configured value; with time 3, tests happen at 3 s, then every 5 s.
            time -= Time.deltaTime;
            if (time <= 0)
            {
                time = 5;
                if (Vector3.Distance(transform.position, iPlayer.transform.position) < distance)
                {
                    for (var i = 0; i < lightObjects.Count; i++)
                    {
                        lightObjects[i].GetComponent<Light>().enabled = true;
                    }
                }
                else
                {
                    for (var i = 0; i < lightObjects.Count; i++)
                    {
                        lightObjects[i].GetComponent<Light>().enabled = false;
                    }
                }

            }
        }
        if (lightKougoFlg)
        {
            // pulseIntensity starts at 0, so it rises at speed per second until it passes 1.5,
            // then falls until it reaches 0.5 or below; with speed 1, one cycle takes about two
            // seconds.
            if (pulseIntensity > 1.5f)
            {
                kasan = -1;
            }
            else if (pulseIntensity <= 0.5f)
            {
                kasan = 1;
            }
            pulseIntensity += kasan * Time.deltaTime * speed;
            for (var i = 0; i < lightObjects.Count; i++)
            {
                lightObjects[i].GetComponent<Light>().intensity = pulseIntensity;
            }

        }
        else if (randomFlg)
        {
            float randomIntensity = UnityEngine.Random.Range(0.5f, 1.5f);
            for (var i = 0; i < lightObjects.Count; i++)
            {
                lightObjects[i].GetComponent<Light>().intensity = randomIntensity;
            }
        }
        else if (shiningGraduallyFlg)
        {
            // Because this is an else-if chain, an active oscillation or random flag keeps a
            // started fade from making any progress.
            for (var i = 0; i < lightObjects.Count; i++)
            {
                lightObjects[i].GetComponent<Light>().intensity = intensity;
            }
            // With intensitySpeed 2 and maxIntensity 1, the fade up ends after about half a
            // second.
            intensity += Time.deltaTime * intensitySpeed;
            if (intensity >= maxIntensity)
            {
                shiningGraduallyFlg = false;
                playing = false;
            }
        }
        else if (disappearGraduallyFlg)
        {
            for (var i = 0; i < lightObjects.Count; i++)
            {
                lightObjects[i].GetComponent<Light>().intensity = intensity;
            }
            intensity -= Time.deltaTime * intensitySpeed;
            if (intensity <= 0)
            {
                disappearGraduallyFlg = false;
                playing = false;
            }
        }

    }
    public void colorChange(Color color)
    {
        for (var i = 0; i < lightObjects.Count; i++)
        {
            lightObjects[i].GetComponent<Light>().color = color;
        }
    }

    float maxIntensity;
    float intensitySpeed;
    public void shiningGraduallySet(float maxIntensity , float intensitySpeed)
    {
        playing = true;
        intensity = 0;
        this.intensitySpeed = intensitySpeed;
        this.maxIntensity = maxIntensity;
        shiningGraduallyFlg = true;
    }

    public void disappearGraduallySet(float intensitySpeed)
    {
        playing = true;
        // The fade down starts from the first listed light's intensity, so lightObjects must not
        // be empty; the other lights jump to that value.
        intensity = lightObjects[0].GetComponent<Light>().intensity;
        this.intensitySpeed = intensitySpeed;
        disappearGraduallyFlg = true;
    }
    /// <summary>
    /// Restoring clears randomFlg but not the oscillation or fade flags, so an active one
    /// overwrites the restored intensity on the next frame.
    /// </summary>
    public void lightSet(lightType lightType, bool onOff)
    {
        if (lightType == lightType.ランダム)
        {
            randomFlg = onOff;
        }
        else if (lightType == lightType.初期状態に戻す)
        {
            randomFlg = false;
            for (var i = 0; i < lightObjects.Count; i++)
            {
                lightObjects[i].GetComponent<Light>().intensity = iniIntensity[i];
                lightObjects[i].GetComponent<Light>().color = iniColor[i];
            }
        }
    }

    public bool startFalseFlg;
    public bool playing;
}
