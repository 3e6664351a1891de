/*
 * Runs an ordered list of event entries one at a time for the switch object that is this
 * component's parent. eventExe hands the entry at eventBangou to eventManager.eventExe, and
 * eventTask reads the returned code. On 0 it moves to the next entry and runs it straight away. On
 * 1 it sets updateFlg, and Update then polls eventManager.update each frame until that returns 0.
 * On 2 it stops. A separate countdown in dousaCheck keeps a prompt state, and for 拡大 an enlarged
 * banner icon, alive only while dousaHyouji or dousaHyouji2 keep being called.
 */
using System.Collections.Generic;
using UnityEngine;


public class eventInfo : MonoBehaviour
{



    /// <summary>
    /// Entries run in index order. An entry is matched to a handler only by its name string.
    /// </summary>
    public List<eventListInfo> eventList;//インスペクターで設定
    public type type;
    public dousa dousa;
    /// <summary>
    /// Index of the entry being run. It may equal eventList.Count after the last entry, and then
    /// eventExe does nothing.
    /// </summary>
    public  int eventBangou = 0;
    public int rayTiaki;
    public BunsyouManager bunsyouManager;
    public eventManager eventManager;//ここには入らない
    /// <summary>
    /// Frame countdown. The display methods set it to 2 and Update takes one off each frame, so the
    /// prompt ends about two frames after the last display call.
    /// </summary>
    public int dousaCheck = 0;
    /// <summary>
    /// True while the current entry returned 1 and must be polled from Update.
    /// </summary>
    public bool updateFlg = false;

    void Awake()
    {


        // Starts the chain from the first entry.
        eventBangouSet(0);

    }
    public void dousaHyouji()
    {
        // No prompt is shown while the parent switch is already running an event.
        if (this.transform.parent.GetComponent<eventSwitch>().eventInfoPlaying)
        {
            return;
        }



        dousaCheck = 2;

       if (dousa != dousa.なし)
       {
           dousaOn = true;
       }




    }
    /// <summary>
    /// Only does anything for 拡大: it swaps the banner to the big scale, and Update puts back
    /// botanIconSizeTaihi when the countdown runs out.
    /// </summary>
    public void dousaHyouji2()
    {
        if (this.transform.parent.GetComponent<eventSwitch>().eventInfoPlaying)
        {
            return;
        }
        dousaCheck = 2;
        if (dousa == dousa.拡大)
        {
            botanIcon.transform.localScale = bigbotanIconSizeTaihi;//ここいビックバナーサイズ
            dousaOn = true;

        }

    }

    public bool dousaOn = false;

    void Update()
    {
        // Clamped at 0, so the countdown never goes negative between display calls.
        dousaCheck = Mathf.Clamp(dousaCheck - 1, 0, 10);
        if (dousaCheck == 0&&dousaOn)
        {
            dousaOn = false;//ここリセット
       
            if (dousa == dousa.拡大)
            {
                botanIcon.transform.localScale = botanIconSizeTaihi;
       

            }


        }







        // Polls only while the last result was 1. A result of 0 from the poll advances the chain
        // through eventTask.
        if (updateFlg == true)
        {
            // With sokuOwari set, the current entry is treated as finished instead of being polled.
            if (sokuOwari == true)
            {
                eventTask(0);
            }
            else
            {
                eventTask(eventManager.update(eventList[eventBangou]));
            }


        }



    }


    /// <summary>
    /// With state 0 it overwrites the entry at buttonIndex. With state 1 it inserts a new entry
    /// before it, which moves later entries up one index. Any other state changes nothing.
    /// </summary>
    public void eventSet(int buttonIndex, string name,int eventSyuruiIndex, int state)
    {
        if (state == 0)
        {
            eventList[buttonIndex].name = name;
            eventList[buttonIndex].eventSyuruiIndex =  eventSyuruiIndex;

        }else if (state == 1)
        {
            eventList.Insert(buttonIndex, new eventListInfo(name, eventSyuruiIndex));
        }
    

    }


    public void eventDel(int soeji)
    {
        // An index at or past the end is ignored.
        if(eventList.Count  > soeji)
        {
       

        eventList.RemoveAt(soeji);
        }



    }

    public void eventExe()
    {


        // Cleared first so that a previous entry's polling stops. eventTask sets it again if the
        // new entry returns 1.
        updateFlg = false;
        if (sokuOwari == true && eventBangou < eventList.Count)
        {
            // sokuOwari jumps straight to the last entry, unless the chain has run past it.
            eventBangou = eventList.Count - 1;
        }


        // Found by object name on the first run, because the field is not filled in the inspector.
        if (eventManager == null)
        {
            eventManager = GameObject.Find("eventManager").GetComponent<eventManager>();

        }



        // An empty list, or an index past the end, ends the chain with nothing run.
        if (eventList.Count > 0 && eventBangou < eventList.Count)
        {
            // Skipped entries count as finished, so the chain moves straight on. For example, with
            // entries 0 to 2 and entry 1 ignored, a 0 from entry 0 runs entry 2 in the same call.
            if (eventList[eventBangou].ignore==true||(eventList[eventBangou].eventTobasu == true && eventTobasuFlg == true))
            {
                eventTask(0);
            }
            else
            {
                // This object is passed so the handler can call back into it, for example
                // mukiHenkou2 or sentakuSet.
                eventTask(eventManager.eventExe(eventList[eventBangou], this.gameObject));

            }


        }







    }
    public void eventTask(int bangou)
    {
        // Code 0 recurses through eventExe, so a run of entries that all finish at once completes
        // within one frame.
        if (bangou == 0)
        {
            eventBangouSet(eventBangou + 1);
            eventExe();
        }
        else if (bangou == 1)
        {
            updateFlg = true;
        }
        else if (bangou == 2)
        {
        }







    }


    public bool sokuOwari = false;
    public void setSokuOwari(bool onOff)
    {

        sokuOwari = onOff;
    }



    public float eventStopTime2 = 0;

    public void eventBangouSet(int bangou)
    {
        eventBangou = bangou;


    }



    /// <summary>
    /// Walks up the parents while the parent has an eventGroup, and returns the highest such group.
    /// </summary>
    public eventGroup topEventGroupGet(eventGroup eg)
    {


        if (eg.transform.parent.GetComponent<eventGroup>())
        {

            return topEventGroupGet(eg.transform.parent.GetComponent<eventGroup>());
        }
        else { return eg; }

    }

    public bool eventTobasuFlg = false;

    public void sentakuSet()
    {

        eventTask(1);
    }


    public bool mukiHenkou(GameObject target)
    {

        // Counts as facing when the horizontal angle between the parent's forward and the target
        // is under 1 degree.
        if (targetMaeCheck(this.transform.parent.gameObject, target.transform.position, 1f, true) == true)
        {
            return true;


        }
        else
        {
            // Turns 10% of the remaining angle per call and reports false, so the turn finishes
            // only through repeated calls.
            targetDirection2(this.transform.parent.gameObject, target, 3);
            return false;
        }


    }


    public bool mukiHenkou2(Transform obj)
    {

        Transform mukiHenkou2Obj = null;
        if (obj == null)
        {
            // With no object given, it turns the grandparent.
            mukiHenkou2Obj = this.transform.parent.parent.transform;

        }
        else
        {
            mukiHenkou2Obj = obj;
        }




        // Each frame moves the fraction deltaTime × rotationSpeed toward the entry's endRotation.
        // For example, at 60 fps with speed 3 that is 5% per frame.
        mukiHenkou2Obj.transform.localRotation = Quaternion.Lerp(mukiHenkou2Obj.transform.localRotation, eventList[eventBangou].endRotation, Time.deltaTime * eventList[eventBangou].rotationSpeed);
        // Lerp alone only approaches the target, so within 5 degrees it snaps to endRotation and
        // reports done.
        if (Quaternion.Angle(mukiHenkou2Obj.transform.localRotation, eventList[eventBangou].endRotation) < 5)
        {

            mukiHenkou2Obj.transform.localRotation = eventList[eventBangou].endRotation;
            return true;
        }



        return false;
    }

    public GameObject botanIcon;//バナーを入れて
    public Vector3 botanIconSizeTaihi;//バナーの暗い大きさを入れてくれ
    public Vector3 bigbotanIconSizeTaihi;//見てくれ
    public Vector3 endMove;
    public Vector3 kyouseiMuki;

    /// <summary>
    /// Mode 1 looks straight at the target. Mode 2 turns slowly in 3D. Mode 3 turns only around the
    /// vertical axis. The side string is returned only by mode 3. Null targets and other modes give
    /// "".
    /// </summary>
    private string targetDirection2(GameObject oneself, GameObject target, int mode)
    {

        if (!target)
        {
            return "";
        }






        //左右判定
        if (mode == 1)
        {
            oneself.transform.LookAt(target.transform);
        }
        else if (mode == 2)
        {
            var direction = target.transform.position - oneself.transform.position;
            var rotation = Quaternion.LookRotation(direction);//そのまま

            oneself.transform.rotation = Quaternion.Slerp(oneself.transform.rotation, rotation, Time.deltaTime * 0.5f);//ここひとつめはゾんちゅう　ふたつめはゆっくり近づく
        }
        else if (mode == 3)//上に向いてしまう奴
        {

            var direction = target.transform.position - oneself.transform.position;
            // Removing the height difference stops the object from tilting up or down toward the
            // target.
            direction.y = 0;
            if (direction != Vector3.zero)
            {
                var rotation = Quaternion.LookRotation(direction);//そのまま
                oneself.transform.rotation = Quaternion.Slerp(oneself.transform.rotation, rotation, 0.1f);//ここひとつめはゾんちゅう　ふたつめはゆっくり近づく

                // A positive dot means the target is on the right-hand side of this component's
                // own transform, not of oneself.
                float dot = Vector3.Dot(this.transform.right, Vector3.Normalize(direction));

                if (dot > 0)
                {
                    return "kaiwaRight";
                }
                else
                {
                    return "kaiwaLeft";

                }

            }


        }

        return "";

    }



    /// <summary>
    /// Returns true when the angle between forward and the target direction is strictly below
    /// viewAngle in degrees. With yMusi the height is ignored on both vectors.
    /// </summary>
    public bool targetMaeCheck(GameObject oneself, Vector3 targetPos, float viewAngle, bool yMusi)
    {

        // ターゲットと自身の方向ベルデトル差分ベクトルを求める ターゲットに矢印
        var distVector = targetPos - oneself.transform.position;//ターゲットから自分をひく




        // 視界方向の中心ベクトル　自分の矢印前
        Vector3 forward = oneself.transform.forward;
        if (yMusi == true)
        {
            distVector = new Vector3(distVector.x, 0, distVector.z);
            forward = new Vector3(forward.x, 0, forward.z);
        }

        // 二つのベクトルがなす角度を求める
        var angle = Vector3.Angle(distVector, forward);

        // 求めた二つのベクトルの角度が視野角以下かどうか
        if (angle < viewAngle)
        {
            return true;
        }

        // 表示されていなかったらfalseを返す
        return false;






    }





    public void cancel()
    {
    }







}
