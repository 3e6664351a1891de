/*
 * Runs a spotlight on an energy meter from 0 to 1 that drains while the light is on and refills
 * while it is off, drawn on a GUI bar. Empty energy forces the light off, and check lets callers
 * refuse use when energy is low.
 */
using UnityEngine;

public class spotLightManager : MonoBehaviour
{
    public bool enelgyFlg;
    public float enelgy;
    public float enelgySpeed = 1;
    public float recoverySpeed=1;

    public attackFlashLight attackFlashLight;

    public bool onOff;
    public GameObject spotlightObj;
    public iGuiManager iGuiManager1;

    public spotLightBar spotLightBar;
    private float wariai;
    void Update()
    {
        // The bar is fetched again each frame until the GUI supplies one; nothing else runs until
        // then.
        if(spotLightBar == null) {
            spotLightBar=iGuiManager1.getSpotLightBar();
            if (!spotLightBar) {
                return;
            }
        }

        // The clamp below lands exactly on 0, so this equality catches an empty meter.
        if (enelgy == 0) {
            lightOnOff(false);
        }

        wariai = enelgy / 1;
        spotLightBar.barImage.fillAmount = wariai;

        if (onOff) {
            // E.g. enelgySpeed 0.5 drains a full meter in two seconds.
            enelgy = Mathf.Clamp(enelgy - Time.deltaTime* enelgySpeed, 0, 1);

            // Red is set only while on below 0.3 and white only while off above 0.3, so the color
            // stays red until refill passes 0.3.
            if(enelgy < 0.3f) {
                spotLightBar.barImage.color = Color.red;
            }
        }
        else {
            enelgy = Mathf.Clamp(enelgy + Time.deltaTime* recoverySpeed, 0, 1);

            if(enelgy > 0.3f) {
                spotLightBar.barImage.color = Color.white;
            }
        }
    }

    public void lightOnOff() {
        onOff = !onOff;
        lightOnOff2(onOff);
    }

    public void lightOnOff(bool onOff) {
        this.onOff = onOff;
        lightOnOff2(onOff);
    }

    public void lightOnOff2(bool onOff) {
        if (onOff) {
            spotlightObj.GetComponent<Light>().enabled = true;
        }
        else {
            spotlightObj.GetComponent<Light>().enabled = false;

            // Switching off also stops attackFlashLight.
            if (attackFlashLight != null) {
                attackFlashLight.playing = false;
            }
        }

    }

    public bool check() {

        // Low energy blocks use only when enelgyFlg is set; at 0.1 or less it returns false.
        if (enelgyFlg && enelgy <= 0.1f) {
            return false;
        }

        return true;
    }
}
