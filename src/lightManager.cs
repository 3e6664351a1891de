/*
 * At Start, collects one light1 from under each direct child, then passes color changes,
 * light-type settings and active-state changes on to them. light1 instances that reference this
 * object copy time, distance and range from it when childSetFlg is set.
 */
using System.Collections.Generic;
using UnityEngine;
public class lightManager : MonoBehaviour {
    public bool childSetFlg;
    public int range;
    public float time;
    public float distance;

    public List<GameObject> lightObjs;

    // Start is called before the first frame update
    void Start()
    {
        // GetComponentInChildren searches the child and its descendants, so a child holding
        // several light1 components still adds only one.
        for (var i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).GetComponentInChildren<light1>())
            {
                lightObjs.Add(transform.GetChild(i).GetComponentInChildren<light1>().gameObject);
            }
        }
    }

    public void changeColoer(Color color)
    {
        for (var i = 0; i < lightObjs.Count; i++)
        {
            if (lightObjs[i].GetComponent<light1>()){
                lightObjs[i].GetComponent<light1>().colorChange(color);
            }
        }
    }


    /// <summary>
    /// A null obj applies the setting to every collected light; otherwise only entries equal to obj
    /// change, and an obj not in the list changes nothing.
    /// </summary>
    public void lightSet(GameObject obj, lightType type, bool onOff)
    {
        if (obj == null)
        {
            for (var i = 0; i < lightObjs.Count; i++)
            {
                if (lightObjs[i].GetComponent<light1>())
                {
                    lightObjs[i].GetComponent<light1>().lightSet(type, onOff);
                }
            }
        }
        else
        {
            for (var i = 0; i < lightObjs.Count; i++)
            {
                if (lightObjs[i] == obj)
                {
                    lightObjs[i].GetComponent<light1>().lightSet(type, onOff);
                }
            }
        }
    }

    /// <summary>
    /// Toggles whole GameObjects rather than Light components, so deactivating them also stops
    /// their light1 Update.
    /// </summary>
    public void allOnOff(bool onOff)
    {
        for (var i = 0; i < lightObjs.Count; i++)
        {
            lightObjs[i].SetActive(onOff);
        }
    }
}
