/*
 * Loads the stage and holds the up arrow for half a second, checking that the player moves forward
 * along z while x stays put.
 */
using UnityEngine;
using Xunit;

public class StartTests : emptyScene
{
    [Fact]
    public void theStageRunsAndTheHeldUpKeyWalksThePlayer()
    {
        stage s = loadStage();
        Vector3 start = s.player.transform.position;

        hold(KeyCode.UpArrow, 0.5f);

        Assert.True(s.player.transform.position.z > start.z + 1);
        Assert.Equal(start.x, s.player.transform.position.x, 3);
    }
}
