/*
 * On Awake, copies this scene's fog, ambient light and skybox settings into RenderSettings. If
 * startPos is set, moves player there and turns its camera to startPos's Y rotation; then it hands
 * bgm to the object named soundManager.
 */
using UnityEngine;

public class stageInfo : MonoBehaviour {

    public bool fog;
    public Color fogColor;
    public FogMode fogMode1 = FogMode.Linear;
    public float fogDensity;
    public float fogEndDistance;

    public Color color;
    public float ambientIntensity = 1;

    public Material skybox;

    public AudioClip bgm;
    public float bgmVolume;

    public GameObject startPos;
    public GameObject player;

    public void Awake()
    {
        RenderSettings.fog = fog;
        RenderSettings.fogMode = fogMode1;
        RenderSettings.fogColor = fogColor;
        RenderSettings.fogDensity = fogDensity;
        RenderSettings.fogEndDistance = fogEndDistance;
        RenderSettings.ambientLight = color;
        RenderSettings.ambientIntensity = ambientIntensity;
        RenderSettings.skybox = skybox;


        // Without startPos, player stays where it is; with it, player must be assigned and must
        // carry IPlayerChara.
        if (startPos)
        {
            player.transform.position = startPos.transform.position;
            player.GetComponent<IPlayerChara>().iCameraManager.setCameraTarget_x(startPos.transform.localEulerAngles.y);
        }

        GameObject.Find("soundManager").GetComponent<soundManagerInfo>().mapBgm = bgm;
    }

}
