/*
 * On Awake, starts an asynchronous load of the scene at index sceneBangou with activation held
 * back. While it loads, a Canvas text shows the progress, and activation is released once loading
 * reaches 0.9.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class gameTitle : MonoBehaviour
{

    public int sceneBangou;

    void Awake()
    {
        StartCoroutine(loadScene2(sceneBangou));
    }

    IEnumerator loadScene2(int sceneBangou)
    {
        UnityEngine.AsyncOperation async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneBangou);
        // While activation is held, Unity's progress stops at 0.9, which is why the loop waits for
        // 0.9 and not 1.
        async.allowSceneActivation = false;

        Debug.Log(async.progress);

        while (async.progress < 0.9f)
        {
            string percentage = (async.progress * 100).ToString("F0") + "%";

            Debug.Log(percentage);

            // Needs an object named Canvas with a child named Text that carries a UI Text; it is
            // looked up again every frame.
            GameObject.Find("Canvas").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = (async.progress * 100).ToString("F0") + "%";
            yield return new WaitForEndOfFrame();
        }

        Debug.Log("Scene Loaded");
        GameObject.Find("Canvas").transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "100%";
        async.allowSceneActivation = true;

        yield return new WaitForSeconds(1);
    }
}
