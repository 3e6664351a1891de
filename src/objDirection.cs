/*
 * Holds a facing as Euler angles and, while playing, applies it to the character's rotation in
 * LateUpdate, after rotation changes made during Update.
 */
using UnityEngine;

public class objDirection : MonoBehaviour {

    public IChara iChara;
    [SerializeField]
    private Vector3 CharaDirection;
    [SerializeField]
    private Vector3 MoveDirection;
    [SerializeField]
    private bool Playing = true;

    public bool playing
    {
        set { this.Playing = value; }
        get { return this.Playing; }
    }

    public Vector3 charaDirection
    {
        set { this.CharaDirection = value; }
        get { return this.CharaDirection; }
    }
    public Vector3 moveDirection
    {
        set { this.MoveDirection = value; }
        get { return this.MoveDirection; }
    }

    void Start()
    {
    }

	void LateUpdate()
	{
        if (playing)
        {
            // Overwrites the rotation outright each frame, so any rotation written earlier in the
            // frame is lost while playing is true.
            this.iChara.gameObject.transform.rotation = Quaternion.Euler(charaDirection);

        }
    }





}
