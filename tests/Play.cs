// Test helper: starts the game the way the host does, on a save file of the test's own, and gives
// it the host's typed commands.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    static readonly string prefs = Path.Combine(Path.GetTempPath(), "lane-defence-test-prefs.txt");

    // A new process on the given save ("key=value" lines; none for a first launch), in the Logo scene.
    public static void Boot(params string[] save)
    {
        File.WriteAllLines(prefs, save);
        PlayerPrefs.file = prefs;
        PlayGame._lev = 0;
        Time.timeScale = 1f;
        Sound.SoundMusic = Sound.SoundSfx = true;
        _Int.Hack = false;
        Engine.quit = false;
        Engine.events.Clear();
        Engine.errors.Clear();
        Program.Start();
    }

    // As Boot, run until GamePlay has started.
    public static void Launch(params string[] save)
    {
        Boot(save);
        Do("wait 4.1");
        Assert.Equal("GamePlay", Engine.scene);
        Engine.events.Clear();
    }

    // A launch after the tutorial was done once, with nothing else saved.
    public static void Later() => Launch("T17=1");

    public static void Do(params string[] commands)
    {
        foreach (string command in commands) Assert.Null(Program.Command(command));
        Assert.Empty(Engine.errors);
    }

    // As Do, while the game has no ad service.
    public static void WithoutAds(params string[] commands)
    {
        Ads ads = Ads.Instance;
        Ads.Instance = null;
        try
        {
            Do(commands);
        }
        finally
        {
            Ads.Instance = ads;
        }
    }

    public static int Saved(string key) => PlayerPrefs.GetInt(key);

    public static GUI.Drawn Drawn(string text) => GUI.drawn.Last(d => d.text == text);

    public static bool Shows(string text) => GUI.drawn.Any(d => d.text == text);

    // A GUI click at the middle of the last frame's label or button with that text.
    public static void Click(string text)
    {
        Rect r = Drawn(text).rect;
        Do($"click {r.x + r.width / 2} {r.y + r.height / 2}");
    }

    public static bool Active(string name) => GameObject.Find(name) != null;
}
