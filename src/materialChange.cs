/*
 * Selects blue_material for "blue", red_material for "red" and no_material for any other string,
 * null included. It applies the choice to obj's Renderer, with obj defaulting to this GameObject,
 * and passes it to a damageEffect on obj when one is present.
 */
using UnityEngine;



public class materialChange : MonoBehaviour {
    //青軍か赤軍か無軍かで色を変えるスクリプト
    public GameObject obj;
    public Material blue_material, red_material, no_material;
    public Material currentMaterial;

    public void materialChangeSet(string team) {
        if (obj == null) {
            obj = gameObject;
        }
        if (team == "blue") {
            currentMaterial = blue_material;
        }
        else if (team == "red") {
            currentMaterial = red_material;
        }
        else {
            currentMaterial = no_material;
        }

        obj.GetComponent<Renderer>().material = currentMaterial;

        if (obj.GetComponent<damageEffect>()) {
            obj.GetComponent<damageEffect>().baseColorSet(currentMaterial);
        }
    }
}
