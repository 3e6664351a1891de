using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene, as the engine's loop runs one world at a time.
/// </summary>
public abstract class emptyScene
{
    protected const float frame = 1f / 60;

    protected emptyScene()
    {
        foreach (KeyCode key in System.Enum.GetValues(typeof(KeyCode))) Input.SetKey(key, false);
        SceneManager.Register(-1, () => { });
        SceneManager.LoadScene(-1);
        Time.timeScale = 1;
        Random.InitState(1);
        Engine.Step(0);
    }

    protected static void run(float seconds, float step = frame)
    {
        for (float t = 0; t < seconds - 1e-4f; t += step) Engine.Step(step);
    }

    /// <summary>
    /// The start's stage, loaded as scene 1 and run for a moment.
    /// </summary>
    protected static stage loadStage(bool withEnemy = false, System.Action<stage> more = null)
    {
        stage s = null;
        SceneManager.Register(1, () => { s = stage.make(); s.enemySpawn.spawnPlaying = withEnemy; more?.Invoke(s); });
        SceneManager.LoadScene(1);
        run(0.2f);
        return s;
    }

    /// <summary>
    /// A bullet of that weapon from the stage's bullet list, flying from a place in a direction.
    /// </summary>
    protected static bullet fire(stage s, weaponBullet gun, Vector3 from, Vector3 direction)
    {
        bulletList list = GameObject.Find("bulletList").GetComponent<bulletList>();
        GameObject b = list.addBullet(s.bullet);
        b.transform.SetParent(list.transform);
        b.transform.position = from;
        b.transform.rotation = Quaternion.LookRotation(direction);
        b.GetComponent<bullet>().infoSet(gun);
        return b.GetComponent<bullet>();
    }

    protected static void hold(KeyCode key, float seconds)
    {
        Input.SetKey(key, true);
        run(seconds);
        Input.SetKey(key, false);
    }

    protected static void press(KeyCode key)
    {
        hold(key, frame);
    }

    /// <summary>
    /// Puts another of src's action managers in place of the one the prefab holds, with the same actions.
    /// </summary>
    protected static T useManager<T>(IChara ic) where T : ActionManagerBase
    {
        ActionManagerBase old = ic.iActionManager.actionManager;
        T manager = old.gameObject.AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields())
        {
            FieldInfo from = old.GetType().GetField(f.Name);
            if (from != null && f.FieldType.IsAssignableFrom(from.FieldType)) f.SetValue(manager, from.GetValue(old));
        }
        if (manager is ActionManager1 one) one.iAiChara = (IAiChara)ic;
        old.enabled = false;
        ic.iActionManager.actionManager = manager;
        return manager;
    }
}
