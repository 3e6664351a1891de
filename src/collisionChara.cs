/*
 * Records the contact points from each OnCollisionStay and sets them to null on exit.
 */
using UnityEngine;

public class collisionChara : MonoBehaviour {
    public ContactPoint[] cp;
    //地面に触れているかどうかを検出する
    void OnCollisionStay(Collision c) {
        cp = c.contacts;
    }

    void OnCollisionExit() {
        cp = null;

    }


}
