/*
 * Runs the stage and checks the player's 3D camera through the camera manager and the
 * CinemachineBrain. It covers the offset behind a moving player, the yaw and target under mouse
 * input, the return from a locked target to the orbiting virtual camera, and the first-person
 * position. It also covers event switches found by the camera's ray or by a player ray. Each test
 * moves the player or objects, runs frames, and reads positions, active virtual camera names,
 * panels and the main manager's gameMode.
 */
using UnityEngine;
using Xunit;
using static build;

/// <summary>
/// The stage's 3D camera: it follows and turns with the mouse, comes back from a lock, has its first-person mode, and
/// its ray shows the prompt of an event switch and starts its event.
/// </summary>
public class CameraTests : emptyScene
{
    [Fact]
    public void theCameraKeepsBehindTheMovingPlayerAndTurnsWithTheMouse()
    {
        stage s = loadStage();
        Transform view = s.player.iCameraManager.get3dCamera().transform;
        // The offset behind the player is captured before moving. After 0.5 s of forward movement
        // plus one frame, it must be the same to within 0.01.
        Vector3 behind = view.position - s.player.transform.position;
        hold(KeyCode.UpArrow, 0.5f);
        run(frame);
        Assert.True(s.player.transform.position.z > 1.5f);
        Assert.True((view.position - s.player.transform.position - behind).magnitude < 0.01f);
        float yaw = view.eulerAngles.y;

        // Mouse X of 10 held over two frames must push the camera target's x above 1 and turn the
        // view by 0.5 to 90 degrees.
        Input.SetAxis("Mouse X", 10);
        run(frame);
        run(frame);
        Assert.True(s.player.iCameraManager.get3dCameraTarget().x > 1);
        Assert.InRange(view.eulerAngles.y, yaw + 0.5f, yaw + 90);
    }

    [Fact]
    public void releasingALockTurnsTheViewBackToTheOrbitingTarget()
    {
        stage s = loadStage();
        Transform view = s.player.iCameraManager.get3dCamera().transform;
        var brain = view.GetComponent<Cinemachine.CinemachineBrain>();
        GameObject sign = obj("sign", null, 10, 1, 10);
        // A set target makes vcam the live camera. Setting null returns to normalVcam, after which
        // the view must point within 1 degree of the orbiting target.
        s.player.iCameraManager.set3dCameraTarget(sign);
        run(1);
        Assert.Equal("vcam", brain.ActiveVirtualCamera.name);
        s.player.iCameraManager.set3dCameraTarget(null);
        run(1);
        Assert.Equal("normalVcam", brain.ActiveVirtualCamera.name);
        Transform target = s.player.iCameraManager.get3dCameraTarget().transform;
        Assert.True(Vector3.Angle(view.forward, target.position - view.position) < 1);
    }

    [Fact]
    public void theFirstPersonModePutsTheCameraAtTheModelsPoint()
    {
        stage s = loadStage();
        Transform view = s.player.iCameraManager.get3dCamera().transform;
        // In fps mode the camera must stay within 0.01 of the model's cameraPosFps, even after
        // moving forward.
        s.player.iCameraManager.iCamera3dManager.GetComponent<ICamera3dModeManager>().changeMode(cameraModeType.fps);
        hold(KeyCode.UpArrow, 0.3f);
        run(frame);
        Assert.True((view.position - s.player.iModelManager.getCurrentModel().cameraPosFps.transform.position).magnitude < 0.01f);
    }

    [Fact]
    public void thePromptShowsWhileASwitchIsInViewAndJikkouStartsOnlyARaySwitch()
    {
        stage s = loadStage();
        mainManager main = GameObject.Find("mainManager").GetComponent<mainManager>();
        GameObject panel = GameObject.Find("dousaPanels").transform.Find("openPanel").gameObject;
        GameObject desk = GameObject.Find("deskEvent");
        // The switch's dousa text and type are set before it is moved 3 units ahead. With type
        // player接触, Return leaves the game in actionMode.
        desk.GetComponentInChildren<dousaInfo>().dousa = "開ける";
        eventInfo info = desk.GetComponentInChildren<eventInfo>();
        info.type = type.player接触;
        desk.transform.position = s.player.transform.position + new Vector3(0, 0, 3);
        run(0.1f);
        Assert.True(panel.activeSelf);
        press(KeyCode.Return);
        run(0.2f);
        Assert.Equal(gameMode.actionMode, main.gameMode);

        // Once the same switch is a PlayerRay type, the same press enters clickGame and hides the
        // panel.
        info.type = type.PlayerRay;
        press(KeyCode.Return);
        run(0.2f);
        Assert.Equal(gameMode.clickGame, main.gameMode);
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void thePlayersOwnRayShowsThePromptAndFStartsTheSwitchAhead()
    {
        stage s = loadStage();
        GameObject.Find("deskEvent").transform.position = s.player.transform.position + new Vector3(0, 0, 3);
        // The camera's cameraRayCheck is turned off, so only the new playerRayCheck can find the
        // desk 3 units ahead. It sits 1 unit above the player and reaches 3 units.
        GameObject.Find("cameraManager").GetComponent<cameraRayCheck>().enabled = false;
        var eye = obj("eye", s.player.gameObject, 0, 1, 0).add<playerRayCheck>();
        eye.dousaPanelManager = GameObject.Find("dousaPanels").GetComponent<dousaPanelManager>();
        eye.maxDistance = 3;
        run(0.1f);
        // GameObject.Find only returns active objects, so finding siraberuPanel shows that the
        // prompt is displayed.
        Assert.True(GameObject.Find("siraberuPanel"));
        press(KeyCode.F);
        run(0.2f);
        Assert.Equal(gameMode.clickGame, GameObject.Find("mainManager").GetComponent<mainManager>().gameMode);
    }
}
