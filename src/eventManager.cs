/*
 * Sends each event entry to the first handler in eventList whose eventName equals the entry's
 * name, and passes the handler's result code back to the caller. It also holds eventGroupPlaying,
 * which eventSwitch checks before starting automatic events.
 */
using System.Collections.Generic;
using UnityEngine;




public class eventManager : MonoBehaviour
{

    public bool eventGroupPlaying = false;
    public loadLevel loadLevel;
    public soundManager soundManager;

    public List<eventbase> eventList;//インスペクターで




    

    public void setEventGroupPlaying(bool onOff)
    {
        eventGroupPlaying = onOff;


    }

    public  int eventExe(eventListInfo eventListInfo,GameObject eventInfo)
    {

      

        
        for (int i = 0; i < eventList.Count; i++)
        {




        // When two handlers have the same name, the earlier one always wins.
        if (eventList[i].eventName == eventListInfo.name)
        {
                return eventList[i].eventExe(eventListInfo,eventInfo);

            }

        }


            
            
       
        // An unknown name returns 0, so the calling eventInfo treats the entry as finished and
        // moves on.
        Debug.Log("event:" + eventListInfo.name + "はありません");
        
        
        return 0;

    }

    public int update(eventListInfo eventListInfo)
    {




        for (int i = 0; i < eventList.Count; i++)
        {




            if (eventList[i].eventName == eventListInfo.name)
            {
                return eventList[i].update(eventListInfo);

            }


        }




        // Unknown names end polling with 0, and no log is written.
        return 0;

    }







}
