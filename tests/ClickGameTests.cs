/*
 * Plays the click game at the desk from a loaded stage. enter places the desk's switch 2 units
 * before the player, presses Return and waits a second. click presses Return with the mouse at a
 * chosen x on the middle line, and back clicks the modoru button and waits. The tests follow the
 * live virtual camera's name, the main manager's gameMode, the clickGameManager's type and playing
 * flag, and which objects are active. They trace entering, going down a link, coming back up and
 * leaving, plus the lamp and drawer gimmick chains. The last test calls cgStage.removeLink on
 * objects built by hand.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static build;

/// <summary>
/// The click game at the start's desk: its event enters it, a link goes down, back goes up and out, and the gimmick
/// buttons run their chains.
/// </summary>
public class ClickGameTests : emptyScene
{
    /// <summary>
    /// Puts the desk's switch before the player, presses Jikkou and waits for the camera to settle.
    /// </summary>
    static clickGameManager enter(stage s)
    {
        GameObject.Find("deskEvent").transform.position = s.player.transform.position + new Vector3(0, 0, 2);
        run(0.1f);
        press(KeyCode.Return);
        run(1);
        return GameObject.Find("clickGameManager").GetComponent<clickGameManager>();
    }

    static string live(stage s)
    {
        // The null-conditional makes this return null instead of throwing when the brain has no
        // live virtual camera.
        return s.player.iCameraManager.get3dCamera().GetComponent<Cinemachine.CinemachineBrain>().ActiveVirtualCamera?.name;
    }

    /// <summary>
    /// A click at x on the screen's middle line; 960 is the centre, 1272 the lamp beside the link.
    /// </summary>
    static void click(float x)
    {
        Input.mousePosition = new Vector3(x, 540, 0);
        press(KeyCode.Return);
    }

    static void back(float seconds)
    {
        GameObject.Find("modoru").GetComponent<Button>().Click();
        run(seconds);
    }

    [Fact]
    public void theDesksEventEntersTheGameALinkGoesDownAndBackGoesUpAndThenOut()
    {
        stage s = loadStage();
        clickGameManager m = enter(s);
        mainManager main = GameObject.Find("mainManager").GetComponent<mainManager>();
        Assert.Equal(gameMode.clickGame, main.gameMode);
        Assert.Equal("deskCamera", live(s));
        Assert.True(GameObject.Find("clickGame_modoru"));
        // Entering hides the player's model, and the model must be shown again after leaving.
        Assert.False(s.player.iModelManager.getCurrentModel().gameObject.activeSelf);

        // Clicking the centre leaves a clickSpark clone. After 1.5 s the drawer camera is live and
        // deskView is gone.
        click(960);
        Assert.True(GameObject.Find("clickSpark(Clone)"));
        run(1.5f);
        Assert.Equal("drawerCamera", live(s));
        Assert.False(GameObject.Find("deskView"));
        // One back returns to the desk camera while the game is still on, and the spark is
        // cleared.
        back(1);
        Assert.Equal("deskCamera", live(s));
        Assert.Equal(gameMode.clickGame, main.gameMode);
        Assert.False(GameObject.Find("clickSpark(Clone)"));

        // A second back leaves the game entirely. The player then moves again, covering more than
        // 0.5 units in 0.3 s under the up arrow.
        back(1);
        Assert.Equal("normalVcam", live(s));
        Assert.Equal(gameMode.actionMode, main.gameMode);
        Assert.Equal(clickGameType.none, m.clickGameType);
        Assert.False(GameObject.Find("clickGame_modoru"));
        Assert.True(s.player.iModelManager.getCurrentModel().gameObject.activeSelf);
        float z = s.player.transform.position.z;
        hold(KeyCode.UpArrow, 0.3f);
        Assert.True(s.player.transform.position.z > z + 0.5f);
    }

    [Fact]
    public void theLampsChainRunsInOrderHoldsTheBackButtonAndGoingUpRewindsIt()
    {
        stage s = loadStage();
        clickGameManager m = enter(s);
        GameObject lamp = GameObject.Find("lamp");
        GameObject light = lamp.transform.Find("lampLight").gameObject;
        // The first lamp click lights the lamp with flicker shown and lampOn still hidden.
        click(1272);
        run(0.1f);
        Assert.True(light.activeSelf);
        Assert.True(lamp.transform.Find("flicker").gameObject.activeSelf);
        Assert.False(lamp.transform.Find("lampOn").gameObject.activeSelf);
        // Back pressed during the chain keeps the desk camera. Once the chain has stopped, lampOn
        // is shown and lampOff hidden.
        back(0.5f);
        Assert.Equal("deskCamera", live(s));
        Assert.True(m.getPlaying() == false && lamp.transform.Find("lampOn").gameObject.activeSelf);
        Assert.False(lamp.transform.Find("lampOff").gameObject.activeSelf);

        // A second click turns the light off and shows lampOff, and a third lights it again.
        click(1272);
        run(0.2f);
        Assert.False(light.activeSelf);
        Assert.True(lamp.transform.Find("lampOff").gameObject.activeSelf);
        click(1272);
        run(0.5f);
        Assert.True(light.activeSelf);
        // Leaving with back turns the light off and returns to actionMode.
        back(1);
        Assert.False(light.activeSelf);
        Assert.Equal(gameMode.actionMode, GameObject.Find("mainManager").GetComponent<mainManager>().gameMode);
    }

    /// <summary>
    /// Counts the runs of its end action, which it asks for as the chain passes it.
    /// </summary>
    class endCount : gimmickActionBase
    {
        public int runs;
        /// <summary>
        /// autoAction registers this component with the gimmickButtonParts on its own object, so it
        /// must sit beside one. endAction then counts each run.
        /// </summary>
        public override void autoAction() { GetComponent<gimmickButtonParts>().addEndActionList(this); }
        public override void endAction() { runs++; }
    }

    [Fact]
    public void theDrawersChainRunsByItselfOnEachEntryAndItsEndActionsOnceEachTime()
    {
        stage s = loadStage();
        clickGameManager m = enter(s);
        eventStageManager stages = GameObject.Find("deskStages").GetComponent<eventStageManager>();
        gimmickButtonParts slide = GameObject.Find("drawer").GetComponentInChildren<gimmickButtonParts>(true);
        // The counter is added as a component on the slide's object and also appended to that
        // object's gimmickActionList.
        endCount count = slide.gameObject.AddComponent<endCount>();
        slide.gimmickActionList.Add(count);

        click(960);
        run(0.8f);
        Assert.True(GameObject.Find("drawerOpen"));
        Assert.True(GameObject.Find("slideTimeline"));
        // At 0.8 s the chain is still playing at eventBangou 0. After another 0.5 s it has ended,
        // eventBangou is 1, and the end action has run exactly once.
        Assert.Equal(0, stages.eventBangou);
        Assert.True(m.getPlaying());
        run(0.5f);
        Assert.Equal(1, stages.eventBangou);
        Assert.Equal(1, count.runs);
        Assert.False(m.getPlaying());

        // Going back and clicking again runs the chain anew, and the count rises to exactly 2.
        back(1);
        click(960);
        run(2);
        Assert.Equal(2, count.runs);

        // A chain with no steps ends by itself.
        slide.gimmickActionList.Clear();
        back(1);
        click(960);
        run(2);
        Assert.False(m.getPlaying());
    }

    [Fact]
    public void removeLinkTakesOutEveryButtonOfThatObject()
    {
        var stage = obj("stage").add<cgStage>();
        var pattern = obj("pattern", stage.gameObject).add<cgStagePattern>();
        stage.cgStagePatternList.Add(pattern);
        var link = obj("link").add<linkButton>();
        var other = obj("other").add<linkButton>();
        // The pattern holds link twice and other once. removeLink must drop both copies of link
        // and keep other, so duplicates go, not just the first match.
        pattern.linkButtons.AddRange(new[] { link, link, other });
        stage.removeLink(link.gameObject);
        Assert.Equal(new[] { other }, pattern.linkButtons);
    }
}
