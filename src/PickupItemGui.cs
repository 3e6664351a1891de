/*
 * Shows the pickup count as count/max. Once the count reaches the maximum, it queues a message,
 * shortens the enemy spawn timer and shows the ending object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PickupItemGui : PickupItemGuiBase
{
    public Text text;
    public int suu;
    public int maxSuu;
    public message messeage;
    public GameObject endingObj;
    public enemySpawn1 enemySpawn1;

    void Start()
    {
        text.text = suu + "/"+ maxSuu;
    }

    override public void setPickupItem(int suu)
    {
        this.suu = suu;
        text.text = suu + "/" + maxSuu;
        // Any count at or above maxSuu triggers this, so with maxSuu 5 a count of 5 or 6 both do,
        // and each such call queues the message again.
        if (suu>=maxSuu)
        {
			messeage.setMessageImage(1);
			if(enemySpawn1){
				enemySpawn1.inputSpawnTime = 5;
				enemySpawn1.spawnTime = 5;
			}
            if(endingObj)
            endingObj.SetActive(true);
        }
    }
}
