using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : emptyScene
{
    [Fact]
    public void theStageRunsAndTheHeldUpKeyWalksThePlayer()
    {
        stage s = null;
        SceneManager.Register(1, () => s = stage.make());
        SceneManager.LoadScene(1);
        run(0.2f);
        Vector3 start = s.player.transform.position;

        Input.SetKey(KeyCode.UpArrow, true);
        run(0.5f);
        Input.SetKey(KeyCode.UpArrow, false);

        Assert.True(s.player.transform.position.z > start.z + 1);
        Assert.Equal(start.x, s.player.transform.position.x, 3);
    }
}
