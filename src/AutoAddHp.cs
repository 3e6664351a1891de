using UnityEngine;

public class AutoAddHp : MonoBehaviour
{
    public float hpTime;
    public IStatus iStatus;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Adds hpSpeed once per second, clamped to 0..hpMax, and the HP bar follows. Overshoot below
        // zero is dropped, so a long frame yields only one tick.
        hpTime -= Time.deltaTime;
        if (hpTime <= 0)
        {
            hpTime = 1;
            iStatus.addHp(iStatus.getHpSpeed());
        }
    }

}
