/*
 * Queues message objects and plays them one at a time. Each new message is created hidden under
 * this object and appended. Update starts the head of the queue when idle, and destroys it once it
 * reports it has stopped.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class message : MonoBehaviour
{
    public fadeInOut2 messageObj;
	public List<fadeInOut2> messageList;
	public List<fadeInOut2> messageQueue;
	public fadeInOut2 currentMessage;
	public bool playing;


    private void Update()
    {
		if(playing){
			// currentMessage is always the queue head here, so destroying index 0 removes the one
			// just finished.
			if(!currentMessage.playing){
				playing = false;
				currentMessage = null;
				Destroy(messageQueue[0].gameObject);
				messageQueue.RemoveAt(0);
			}
		}else{
			if(messageQueue.Count>0){
				messagePlay();
			}
		}
    }

    public void messagePlay(){
		messageQueue[0].playFadeIn();
		currentMessage = messageQueue[0];

		playing = true;
		currentMessage.gameObject.SetActive(true);
	}

	//画像メッセージ
	public void setMessageImage(int messageBangou){
		//生成・親・QUEに入れる・表示をＯＦＦ
		fadeInOut2 message1 = Instantiate(messageList[messageBangou],this.transform.position,this.transform.rotation);
		message1.transform.SetParent(this.transform);
		// Appending keeps arrival order, since Update always plays index 0 next.
		messageQueue.Add(message1);
		message1.gameObject.SetActive(false);
	}
	//メッセージ
	public void setMessageText(string text){
		//生成・親・QUEに入れる・表示をＯＦＦ
		fadeInOut2 message1 = Instantiate(messageObj,this.transform.position,this.transform.rotation);
		message1.transform.SetParent(this.transform);
		messageQueue.Add(message1);
		message1.GetComponent<Text>().text = text+"を手に入れた";
		message1.gameObject.SetActive(false);
	}
}
