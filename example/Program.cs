/*
 * Sets up two scenes, the title at index 0 and the stage at index 1, then drives the game from
 * standard input. Main registers each scene's loader, seeds Random, loads scene 0 and reads one
 * command per line. Each command is echoed and then becomes simulated key or axis state, a button
 * click, or a batch of fixed 1/60-second frames. The loaders set the static scene name and current
 * stage, which status() reads. status() builds the one-line snapshot printed after each batch of
 * frames.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: registers the scenes under their build index, loads scene 0 and runs frames, driven by one command a
/// line on standard input (hold, release, press, look, pointer, click, frames, quit).
/// </summary>
public static class Program
{
    const float frame = 1f / 60;
    static string scene = "";
    static stage current;

    public static void Main()
    {
        // Loading the title clears current, so status() prints no player, enemy or bullet fields
        // while the title is up.
        SceneManager.Register(0, () => { scene = "title"; current = null; title.make(); });
        SceneManager.Register(1, () => { scene = "stage"; current = stage.make(); });
        // A fixed seed makes the same command script give the same random choices on every run.
        UnityEngine.Random.InitState(1);
        SceneManager.LoadScene(0);
        // Steps once with a zero time delta before the first command is read.
        Engine.Step(0);
        var pressed = new List<KeyCode>();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so "frames   3" splits into the two words "frames" and
            // "3".
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with # are skipped without being echoed.
            if (w.Length == 0 || w[0].StartsWith("#")) continue;
            Console.WriteLine("> " + line.Trim());
            switch (w[0])
            {
                case "hold": Input.SetKey(key(w[1]), true); break;
                case "release": Input.SetKey(key(w[1]), false); break;
                // A pressed key is also remembered, so the frames loop releases it after the first
                // stepped frame. For example, "press Space" then "frames 3" holds Space for frame
                // 1 only.
                case "press": Input.SetKey(key(w[1]), true); pressed.Add(key(w[1])); break;
                // Both mouse axes keep these values until the next look command sets them again.
                case "look": Input.SetAxis("Mouse X", number(w[1])); Input.SetAxis("Mouse Y", number(w[2])); break;
                case "pointer": Input.mousePosition = new Vector3(number(w[1]), number(w[2]), 0); break;
                case "click":
                    GameObject target = GameObject.Find(w[1]);
                    if (target && target.GetComponent<Button>()) target.GetComponent<Button>().Click();
                    else Console.WriteLine("no button named " + w[1]);
                    break;
                case "frames":
                    // Counts down from the given number. Zero or a negative count steps no frames,
                    // but status is still printed.
                    for (int i = int.Parse(w[1]); i > 0; i--)
                    {
                        Engine.Step(frame);
                        // Releasing inside the loop, after the first Step, limits a press to one
                        // frame however long the batch is.
                        foreach (KeyCode k in pressed) Input.SetKey(k, false);
                        pressed.Clear();
                    }
                    Console.WriteLine(status());
                    break;
                case "quit": return;
                default: Console.WriteLine("unknown command: " + w[0]); break;
            }
        }
    }

    /// <summary>
    /// Names are matched case-insensitively, so "space" gives KeyCode.Space. A name that is not a
    /// KeyCode member throws.
    /// </summary>
    static KeyCode key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }

    /// <summary>
    /// The invariant culture makes "0.5" parse with a dot whatever the machine's locale is.
    /// </summary>
    static float number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>
    /// The scene, the game mode, the player's position and HP, the live camera, the active enemies (where each is and
    /// what its AI does) and bullets, and the texts the GUI shows.
    /// </summary>
    public static string status()
    {
        string s = "[frame " + Time.frameCount + "] scene=" + scene;
        GameObject main = GameObject.Find("mainManager");
        if (main) s += " mode=" + main.GetComponent<mainManager>().gameMode;
        // The player fields appear only on the stage and only while the player object still
        // exists.
        if (current != null && current.player)
        {
            s += " player=" + current.player.transform.position + " hp=" + current.player.iStatus.getHp() + "/" + current.player.iStatus.getHpMax();
            // Prints nothing after "camera=" when the brain has no active virtual camera.
            s += " camera=" + current.player.iCameraManager.get3dCamera().GetComponent<Cinemachine.CinemachineBrain>().ActiveVirtualCamera?.name;
            enemyChara[] enemies = current.enemySpawn.GetComponentsInChildren<enemyChara>();
            s += " enemies=" + enemies.Length;
            foreach (enemyChara e in enemies) s += " enemy=" + e.transform.position + " ai=" + e.enemyAiBase.action;
            s += " bullets=" + GameObject.Find("bulletList").GetComponentsInChildren<bullet>().Length;
        }
        GameObject canvas = GameObject.Find("Canvas");
        if (canvas)
            foreach (Text t in canvas.GetComponentsInChildren<Text>())
                if (t.text != "") s += " text[" + t.name + "]=\"" + t.text + "\"";
        return s;
    }
}
