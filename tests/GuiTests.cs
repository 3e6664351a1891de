/*
 * Drives the title flow and the in-game menus through named buttons and keys. Scenes are
 * registered by index and loaded, buttons are pressed through click, and each assertion follows a
 * stretch of run time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static build;

/// <summary>
/// The title and the scenes, the pause and status menus, and the GUI's messages.
/// </summary>
public class GuiTests : emptyScene
{
    static void click(string button)
    {
        // Buttons are found by object name and clicked directly, with no pointer input.
        GameObject.Find(button).GetComponent<Button>().Click();
    }

    [Fact]
    public void theTitlesSplashButtonAndLoadingReachTheStageAndRetryReturnsToTheTitle()
    {
        SceneManager.Register(0, title.make);
        SceneManager.Register(1, () => stage.make());
        SceneManager.LoadScene(0);
        // The splash comes first: there is no title at 0.5 s, and by 1.2 s there is a title and no
        // splash.
        run(0.5f);
        Assert.False(GameObject.Find("title"));
        run(0.7f);
        Assert.True(GameObject.Find("title"));
        Assert.False(GameObject.Find("splash"));
        Assert.True(Cursor.visible);
        click("start");
        // start shows the loading object at once and the stage's player within 0.5 s.
        Assert.True(GameObject.Find("loading"));
        run(0.5f);
        Assert.True(GameObject.Find("player"));

        GameObject.Find("mainManager").GetComponent<gameOverManager>().play();
        // After the game over, retry clears the stage and returns to the splash.
        click("retry");
        run(0.2f);
        Assert.False(GameObject.Find("player"));
        Assert.True(GameObject.Find("splash"));
    }

    [Fact]
    public void theMenuKeyPausesAndResumesOnlyFromPlayAndTheStatusMenuShowsTheChosenPage()
    {
        stage s = loadStage();
        mainManager main = GameObject.Find("mainManager").GetComponent<mainManager>();
        press(KeyCode.Escape);
        run(frame);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(gameMode.menuMode, main.gameMode);
        Assert.True(Cursor.visible);
        click("status");
        GameObject page = GameObject.Find("playerStatusMenu");
        // Slicing from 1 drops the page's own Transform, which GetComponentsInChildren lists
        // first; the rest must be メイン then items.
        Assert.Equal(new[] { "メイン", "items" }, System.Array.ConvertAll(page.GetComponentsInChildren<Transform>(), t => t.name)[1..]);
        click("items");
        // items makes アイテム the current menu and hides メイン.
        Assert.Equal("アイテム", page.GetComponent<playerStatusMainMenu>().currentMenu.name);
        Assert.False(page.transform.Find("メイン").gameObject.activeSelf);
        press(KeyCode.Escape);
        run(frame);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(gameMode.actionMode, main.gameMode);
        Assert.False(GameObject.Find("miniMap"));
        Assert.False(Cursor.visible);

        main.setGameMode(gameMode.clickGame);
        // From clickGame, Escape neither stops time nor changes the mode.
        press(KeyCode.Escape);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(gameMode.clickGame, main.gameMode);
    }

    [Fact]
    public void messagesShowOneAtATimeAndGoAndATextMessageFadesInHoldsAndFadesOut()
    {
        stage s = loadStage();
        s.message.setMessageText("key");
        s.message.setMessageText("coin");
        run(0.5f);
        Text[] shown = s.message.GetComponentsInChildren<Text>();
        // Of two queued messages, only the first shows; the second replaces it after 4 s, and the
        // queue is empty 4.5 s later.
        Assert.Equal("keyを手に入れた", Assert.Single(shown).text);
        run(4);
        Assert.Equal("coinを手に入れた", Assert.Single(s.message.GetComponentsInChildren<Text>()).text);
        run(4.5f);
        Assert.Empty(s.message.messageQueue);

        var line = obj("line").add<Text>();
        var fade = line.gameObject.add<messageText>();
        // Fading in, the line is near half alpha at 0.5 s and opaque by 2.5 s; by 4.2 s it is
        // disabled and no longer playing.
        fade.fadeInPlay();
        run(0.5f);
        Assert.InRange(line.color.a, 0.4f, 0.6f);
        run(2);
        Assert.Equal(1, line.color.a);
        run(1.7f);
        Assert.False(line.enabled);
        Assert.False(fade.playing);
    }
}
