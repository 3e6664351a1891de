/*
 * Builds lights and a stage with the shared helpers and checks light behaviour over simulated
 * time. It covers light1's flicker, colour, reset, pulse and fades; lightManager collecting nested
 * lights, giving them its range, switching them by distance, colouring them, setting modes on one
 * or all, and turning them on and off; spotLightManager's energy check; and stageInfo writing fog,
 * ambient light and skybox into RenderSettings and placing the player. lamp is the shared factory:
 * a GameObject at height 2 with a Light of the given intensity and colour, and a light1 added
 * after it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static build;

/// <summary>
/// Lights and environment: light1's modes and reset, lightManager's fan-out and its settings, the flashlight's
/// energy check, and the stage's fog, skybox, ambient light and start.
/// </summary>
public class LightTests : emptyScene
{
    static light1 lamp(string name, GameObject parent, float x, float intensity, Color color)
    {
        GameObject g = obj(name, parent, x, 2, 0);
        Light l = g.add<Light>();
        l.intensity = intensity;
        l.color = color;
        return g.add<light1>();
    }

    /// <summary>
    /// With SetLightObjectsFlg set, the lamp drives the lights in lightObjects. After 0.1 s in ランダム
    /// mode, the other light's intensity lies in 0.5 to 1.5 and matches the lamp's own. 初期状態に戻す
    /// clears randomFlg, and 0.1 s later the 0.7 green and the lamp's own 2 blue are back, so reset
    /// restores the values from setup, not those left by colorChange.
    /// </summary>
    [Fact]
    public void light1FlickersAndItsResetRestoresEveryLightIncludingItsOwn()
    {
        loadStage();
        light1 own = lamp("lamp", null, 0, 2, Color.blue);
        Light other = obj("other").add<Light>();
        other.intensity = 0.7f;
        other.color = Color.green;
        own.lightObjects.Add(other.gameObject);
        own.SetLightObjectsFlg = true;
        run(frame);

        own.lightSet(lightType.ランダム, true);
        run(0.1f);
        Assert.InRange(other.intensity, 0.5f, 1.5f);
        Assert.Equal(other.intensity, own.GetComponent<Light>().intensity);
        own.colorChange(Color.red);
        Assert.Equal(Color.red, own.GetComponent<Light>().color);

        own.lightSet(lightType.初期状態に戻す, true);
        Assert.False(own.randomFlg);
        run(0.1f);
        Assert.Equal(0.7f, other.intensity);
        Assert.Equal(Color.green, other.color);
        Assert.Equal(2f, own.GetComponent<Light>().intensity);
        Assert.Equal(Color.blue, own.GetComponent<Light>().color);
    }

    /// <summary>
    /// With lightKougoFlg and speed 1, the intensity swings across roughly 0.5 to 1.5 around its
    /// base of 1; 180 frames after a 0.6 s lead-in capture both ends. The fades that follow fit
    /// about half a second with 2 as the argument: about halfway at 0.25 s and finished by 0.75 s,
    /// with playing true only while fading.
    /// </summary>
    [Fact]
    public void light1PulsesBetweenItsBoundsAndFadesInAndOut()
    {
        loadStage();
        light1 l = lamp("lamp", null, 0, 1, Color.white);
        l.SetLightObjectsFlg = true;
        l.lightKougoFlg = true;
        l.speed = 1;
        run(0.6f);
        // min starts above and max below any expected intensity, so the first sample replaces
        // both.
        float min = 9, max = 0;
        for (int i = 0; i < 180; i++)
        {
            run(frame);
            min = Mathf.Min(min, l.GetComponent<Light>().intensity);
            max = Mathf.Max(max, l.GetComponent<Light>().intensity);
        }
        Assert.InRange(max, 1.5f, 1.55f);
        Assert.InRange(min, 0.45f, 0.55f);

        l.lightKougoFlg = false;
        l.shiningGraduallySet(1, 2);
        run(0.25f);
        Assert.True(l.playing);
        Assert.InRange(l.GetComponent<Light>().intensity, 0.4f, 0.55f);
        run(0.5f);
        Assert.False(l.playing);
        Assert.InRange(l.GetComponent<Light>().intensity, 0.95f, 1f);

        l.disappearGraduallySet(2);
        run(0.25f);
        Assert.True(l.playing);
        Assert.InRange(l.GetComponent<Light>().intensity, 0.45f, 0.6f);
        run(0.5f);
        Assert.False(l.playing);
        Assert.InRange(l.GetComponent<Light>().intensity, 0f, 0.05f);
    }

    [Fact]
    public void lightManagerGivesItsLightsItsSettingsAndSwitchesAndColoursThem()
    {
        loadStage();
        GameObject m = obj("lights");
        lightManager manager = m.add<lightManager>();
        // childSetFlg collects the light1 objects under the manager at any depth, in hierarchy
        // order, into lightObjs and gives each the manager's range of 7. With distance 10, near at
        // x 3 stays enabled while far at x 40 is switched off.
        manager.childSetFlg = true;
        manager.time = 0.1f;
        manager.distance = 10;
        manager.range = 7;
        // One light right under the manager, one a level deeper: both take the manager they are given.
        light1 near = lamp("near", m, 3, 1, Color.white);
        light1 far = lamp("far", obj("group", m), 40, 1, Color.white);
        foreach (light1 l in new[] { near, far })
        {
            l.lightManager = m;
            l.distanceFlg = true;
            l.SetLightObjectsFlg = true;
        }
        run(0.2f);
        Assert.Equal(new[] { near.gameObject, far.gameObject }, manager.lightObjs);
        Assert.Equal(7f, near.GetComponent<Light>().range);
        Assert.Equal(7f, far.GetComponent<Light>().range);
        Assert.True(near.GetComponent<Light>().enabled);
        Assert.False(far.GetComponent<Light>().enabled);

        manager.changeColoer(Color.red);
        Assert.Equal(Color.red, near.GetComponent<Light>().color);
        Assert.Equal(Color.red, far.GetComponent<Light>().color);
        // A null target applies the mode to every light, and a given GameObject applies it to that
        // one only. Resetting far also restores its white colour after changeColoer.
        manager.lightSet(null, lightType.ランダム, true);
        Assert.True(near.randomFlg && far.randomFlg);
        manager.lightSet(far.gameObject, lightType.初期状態に戻す, true);
        Assert.True(near.randomFlg);
        Assert.False(far.randomFlg);
        Assert.Equal(Color.white, far.GetComponent<Light>().color);

        // allOnOff switches the lights' GameObjects, not only their Light components.
        manager.allOnOff(false);
        Assert.False(near.gameObject.activeSelf || far.gameObject.activeSelf);
        manager.allOnOff(true);
        Assert.True(near.gameObject.activeSelf && far.gameObject.activeSelf);
    }

    /// <summary>
    /// Energy starts at 1 with enelgyFlg on and the light on. After 0.95 s it has drained to
    /// between 0.01 and 0.1 and check() refuses use. With enelgyFlg off, check() allows use at that
    /// same low energy.
    /// </summary>
    [Fact]
    public void theFlashlightCanBeUsedUntilItsEnergyIsNearlyGone()
    {
        GameObject g = obj("attackSpotlight");
        g.add<Light>();
        spotLightManager manager = g.add<spotLightManager>();
        manager.spotlightObj = g;
        manager.spotLightBar = obj("spotLightBar").add<spotLightBar>();
        manager.spotLightBar.barImage = manager.spotLightBar.gameObject.add<Image>();
        manager.enelgy = 1;
        manager.enelgyFlg = true;
        manager.lightOnOff(true);
        Assert.True(manager.check());
        run(0.95f);
        Assert.InRange(manager.enelgy, 0.01f, 0.1f);
        Assert.False(manager.check());
        manager.enelgyFlg = false;
        Assert.True(manager.check());
    }

    [Fact]
    public void theStageSetsItsFogSkyAmbientLightAndPutsThePlayerAtItsStart()
    {
        var sky = new Material();
        stage s = loadStage(false, st =>
        {
            stageInfo info = GameObject.Find("stageInfo").GetComponent<stageInfo>();
            info.fog = true;
            info.fogColor = new Color(0.5f, 0.5f, 0.5f, 1);
            info.fogMode1 = FogMode.Exponential;
            info.fogDensity = 0.02f;
            info.fogEndDistance = 80;
            info.color = Color.green;
            info.ambientIntensity = 0.5f;
            info.skybox = sky;
            info.startPos = obj("start", null, 5, 1, 7);
            info.startPos.transform.localEulerAngles = new Vector3(0, 90, 0);
            info.player = st.player.gameObject;
        });
        Assert.True(RenderSettings.fog);
        Assert.Equal(FogMode.Exponential, RenderSettings.fogMode);
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1), RenderSettings.fogColor);
        Assert.Equal(0.02f, RenderSettings.fogDensity);
        Assert.Equal(80f, RenderSettings.fogEndDistance);
        Assert.Equal(Color.green, RenderSettings.ambientLight);
        Assert.Equal(0.5f, RenderSettings.ambientIntensity);
        Assert.Same(sky, RenderSettings.skybox);
        Vector3 p = s.player.transform.position;
        // Only the ground position is compared, not the height. The start object's 90 degree yaw
        // shows up as x of the 3D camera target.
        Assert.True(Vector3.Distance(new Vector3(p.x, 0, p.z), new Vector3(5, 0, 7)) < 0.01f);
        Assert.Equal(90f, s.player.iCameraManager.get3dCameraTarget().x, 3);
    }
}
