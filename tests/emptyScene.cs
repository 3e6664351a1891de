using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene, as the engine's loop runs one world at a time.
/// </summary>
public abstract class emptyScene
{
    protected emptyScene()
    {
        SceneManager.Register(-1, () => { });
        SceneManager.LoadScene(-1);
        Time.timeScale = 1;
        Engine.Step(0);
    }

    protected static void run(float seconds, float frame = 0.1f)
    {
        for (float t = 0; t < seconds - 1e-4f; t += frame) Engine.Step(frame);
    }
}
