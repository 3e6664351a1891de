/*
 * Builds the title scene from code. It adds a sound manager and cursor, a canvas with a hidden
 * title panel and its start button, an inactive loading object set to scene 1, and a visible
 * splash. The button and the splash share the sound manager, and the splash holds the title panel
 * and the cursor. No part of it is linked to the stage scene except the scene number given to
 * gameTitle.
 */
using UnityEngine;
using UnityEngine.UI;
using static build;

/// <summary>
/// Scene 0, the title: the splash that shows the title after its time, the title's button and the loading object
/// that loads the stage.
/// </summary>
public static class title
{
    public static void make()
    {
        var sound = obj("titleSoundManager").add<titleSoundManager>();
        sound.bgmAudioSource = obj("bgm", sound.gameObject).add<AudioSource>();
        sound.oneShotAudioSource = obj("oneShot", sound.gameObject).add<AudioSource>();
        sound.titleBgm = new AudioClip { name = "titleBgm" };
        var cursor = obj("titleMouseCursor").add<titleMouseCursor>();

        var canvas = obj("Canvas");
        obj("Text", canvas).add<Text>();

        var loading = obj("loading");
        loading.add<gameTitle>().sceneBangou = 1;
        loading.SetActive(false);

        var titleObj = obj("title", canvas);
        titleObj.add<Text>().text = "TITLE";
        var button = obj("start", titleObj);
        var botan = button.add<titleButton>();
        botan.title = titleObj;
        botan.loadObj = loading;
        botan.soundManager = sound;
        botan.audioClip = new AudioClip { name = "click" };
        // A click calls onBotan, which has the title panel, the loading object, the sound manager
        // and the "click" clip available to it.
        button.add<Button>().onClick.AddListener(botan.onBotan);
        // The title stays hidden while the splash is shown.
        titleObj.SetActive(false);

        var splashObj = obj("splash", canvas);
        splashObj.add<Text>().text = "SPLASH";
        var splash = splashObj.add<gameTitle1>();
        splash.time = 1;
        splash.titleObj = titleObj;
        splash.soundManager = sound;
        splash.mouseCursor = cursor;
    }
}
