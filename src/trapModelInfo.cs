/*
 * After the base model setup, turns on the trap's trigger collision object.
 */
using UnityEngine;

public class trapModelInfo : modelInfo
{
    public trapTrigerCollision trapTrigerCollision;
    public bool oneShot;
    public float attackIntervalTime = 3;

    public override void setInfo(modelManager modelManager)
    {
        base.setInfo(modelManager);

        trapTrigerCollision.gameObject.SetActive(true);
    }
}
