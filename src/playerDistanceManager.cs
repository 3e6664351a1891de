using UnityEngine;

/// <summary>
/// Every 2 seconds, turns the character off beyond disMax and on within disMin.
/// </summary>
public class playerDistanceManager : MonoBehaviour
{
    public GameObject player;
    public GameObject chara;
    public spawnBase spawnBase;
    public float dis;
    public escapeStartTime escapeStartTime;

    public float time = 2;

    public float disMax = 40;
    public float disMin = 10;

    public void ini()
    {
        escapeStartTime.ini();
    }

    public void nowPlay()
    {
        escapeStartTime.nowPlay();
    }

    // Start is called before the first frame update
    public void Start()
    {
        if (player == null)
        {
            // Looks up an object named exactly "player"; if none exists, Update does nothing.
            player = GameObject.Find("player");
        }
    }

    public void setDisMax(float disMax)
    {
        this.disMax = disMax;
    }

    public void iniPlayerDistance(spawnBase spawnBase)
    {
        this.spawnBase = spawnBase;
        player = GameObject.Find("player");
    }



    // Update is called once per frame
    void Update()
    {
        if (!player)
        {
            return;
        }

        // Checking only every 2 seconds avoids a distance test per frame.
        time = Mathf.Clamp(time - Time.deltaTime,0,999);
        if (time == 0)
        {

            time = 2;
            dis = Vector3.Distance(chara.transform.position, player.transform.position);

            // Between disMin and disMax nothing changes, e.g. with 10/40 a distance of 25 keeps
            // the current state.
            if (dis > disMax && chara.activeSelf)
            {
                // Needs a playerDistanceBase on this object; the call may destroy the character. One
                // already turned off is left as it is.
                GetComponent<playerDistanceBase>().off(chara, this);
            }
            else if (dis < disMin)
            {
                GetComponent<playerDistanceBase>().on(chara);
            }
        }
    }
}
