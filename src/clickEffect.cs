/*
 * Spawns the effect prefab at the mouse position, converted to world space through camera2, then
 * moves it by offset.
 */
using UnityEngine;

public class clickEffect : MonoBehaviour
{
    public GameObject effect;
    public Vector3 offset;
   
    public Camera camera2;


    public void clickEffect2d(Camera camera )
    {


        Vector3 effectPosition = camera2.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

        GameObject effectObj = Instantiate(effect, effectPosition, Quaternion.identity);
        // The offset is added to the spawned object's local position after it is created.
        effectObj.transform.localPosition += offset;
        effectObj.transform.Rotate(new Vector3(0f, 0f));
    }
}
