/*
 * Starts the event run for its current eventInfo, depending on that eventInfo's type. 自動 starts
 * from Update. camera3d自動 starts when a ray from the screen centre hits within 2 units. 接触 starts
 * on a collision. player接触 and player退場 start when the object named "player" enters or leaves the
 * trigger. Most paths go through the parent eventGroup, and a true result from exe sets
 * eventInfoPlaying. currentEventExe starts the eventInfo itself. Only hits on a layer in
 * layerMaskOnTriggerStay count.
 */
using UnityEngine;

public class eventSwitch : MonoBehaviour {


    [SerializeField] private eventInfo CurrentEventInfo;


    public  eventInfo currentEventInfo 
    { get { return CurrentEventInfo; } set { CurrentEventInfo = value; } }



    /// <summary>
    /// While true, Update, a new currentEventExe and the eventInfo's prompts are all blocked.
    /// </summary>
    public bool eventInfoPlaying = false;





    public void activeOnOff(bool onOff)
    {
        this.gameObject.SetActive(onOff);


    }






    public LayerMask layerMaskOnTriggerStay;
    // Use this for initialization
    void Start () {


        
    }


    public eventManager eventManager;
    Camera mainCamera;
    // Update is called once per frame
    void Update () {
        if (eventInfoPlaying)
        {
            return;
        }

        if (currentEventInfo == null)
        {
          return;
        }
        if (eventManager== null)
        {
            eventManager  = GameObject.Find("eventManager").GetComponent<eventManager>();

        }
        // Automatic starts wait while the manager reports that a group is playing.
        if (eventManager.eventGroupPlaying)
        {
            return;
        }



        // The parent group is asked every frame until exe reports true.
        if (currentEventInfo.type == type.自動)
        {

            //★★★★★★★★親へ行く
            if (transform.parent.GetComponent<eventGroup>().exe()==true)
            {
                eventInfoPlaying = true;// ここでfalseに戻す
            }







        }

        if (currentEventInfo.type == type.camera3d自動)
        {
            if (mainCamera == null)
            {
                mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();

            }



            // The ray goes from the centre of the Main Camera's screen, reaches 2 units, and hits
            // only the masked layers.
            RaycastHit hit;
            Ray ray = mainCamera.ScreenPointToRay(new Vector2(Screen.width * 0.5f, Screen.height * 0.5f));// タップ地点から飛ばしたレイを作成
                                                                                                             // マウスのクリック位置から飛ばしたレイに当たったオブジェクトの情報を格納
           if(Physics.Raycast(ray, out hit, 2f, layerMaskOnTriggerStay.value)){

                if (transform.parent.GetComponent<eventGroup>().exe() == true)
                {
                eventInfoPlaying = true;// ここでfalseに戻す




                 }


            }


        }



    }
    public void eventGroupExe()
    {

      transform.parent.GetComponent<eventGroup>().exe();
        

    }

    public void currentEventExe()
    {

        // Blocks a second start while the first is still running.
        if (eventInfoPlaying)
        {
            return;
        }


        eventInfoPlaying = true;
            // Activated before eventExe, because the eventInfo's Update, which polls entries that
            // return 1, runs only while its object is active.
            currentEventInfo.gameObject.SetActive(true);
            currentEventInfo.eventExe();
        

    }


    public void endFalseExe()//終わらせるのではなく！別のやつに変更されるようにする
    {
        this.gameObject.SetActive(false);

    }




    private void OnCollisionEnter(Collision hit)
    {

        Debug.Log(this.gameObject + " " + hit);
        if (hit.gameObject == this.gameObject)
        {
            return;
        }
        //　レイヤーのけんさく
float hitLayerNum = layerMaskOnTriggerStay.value & (1 << hit.gameObject.layer);
        // The mask test keeps bit number layer of the mask. For example, layer 8 in the mask gives
        // 256, and a layer outside it gives 0 and is ignored.
        if (hitLayerNum == 0)
        {
            return;
        }


        if (currentEventInfo != null && currentEventInfo.type == type.接触)
        {
            transform.parent.GetComponent<eventGroup>().exe();
        }
    }
    private void OnTriggerEnter(Collider hit)
    {
      
        if (hit.gameObject == this.gameObject)
        {
            return;
        }
        //　レイヤーのけんさく
        float hitLayerNum = layerMaskOnTriggerStay.value & (1 << hit.gameObject.layer);
        if (hitLayerNum == 0)
        {
            return;
        }






        // The other object must also be named exactly "player".
        if (currentEventInfo != null && currentEventInfo.type == type.player接触 && hit.gameObject.name == "player")
        {
            transform.parent.GetComponent<eventGroup>().exe();


        }








    }




    private void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject == this.gameObject)
        {
            return;
        }
        // The name is checked before the layer, so exits by any other object stop here.
        if (hit.gameObject.name != "player")
        {
            return;
        }

        //　レイヤーのけんさく
        float hitLayerNum = layerMaskOnTriggerStay.value & (1 << hit.gameObject.layer);
        if (hitLayerNum == 0)
        {
            return;
        }

        // Leaving while this switch is playing does nothing. Otherwise a switch whose event is
        // player退場 (the player leaving) runs its group.
        if (currentEventInfo != null && eventInfoPlaying == true)
        {
        }
        else if (currentEventInfo != null && currentEventInfo.type == type.player退場)
        {

            //★★★★★★★★親へ行く
            transform.parent.GetComponent<eventGroup>().nextEventInfoExe();
        }
        
       

    }


    public void setActiveSet(bool onOff)
    {

        gameObject.SetActive(onOff);
    }


    void OnDrawGizmos()
    {
        if (this.GetComponent<BoxCollider>() && this.GetComponent<BoxCollider>().enabled && this.gameObject.activeSelf)
        {
            Gizmos.color = Color.blue;
            Vector3 size = this.GetComponent<BoxCollider>().size; //ボックスコライダーのサイズ変えたい方取ってきてね
            // Draws the box collider in this object's world position, rotation and scale, so the
            // blue outline matches the collider.
            Gizmos.matrix = Matrix4x4.TRS(this.transform.position, this.transform.rotation, this.transform.lossyScale);
            Gizmos.DrawWireCube(Vector3.zero, size);



        }


    }







}
