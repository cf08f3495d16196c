// The start: a console host that does the engine's part. It loads the Logo scene, runs fixed-step
// frames and reads typed commands from standard input until "quit" or the end of the input; after
// each it prints what the last frame drew and what happened. A tap, a click or a drag's release is
// given in one frame and shown in the next. PLAYERPREFS names the save file.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
    const string Usage = "commands: tap NAME | drag X Y | click X Y | wait SECONDS | show | quit";

    public static void Main()
    {
        PlayerPrefs.file = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? PlayerPrefs.file;
        Start();
        Console.WriteLine(Report(false));
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string wrong = Command(line);
            Console.WriteLine(wrong ?? Report(line.Trim() == "show"));
        }
    }

    public static void Start()
    {
        Scenes.Register();
        Engine.LoadScene("Logo");
        Engine.Frame();
    }

    // Runs one typed command; gives null, or what was wrong with it.
    public static string Command(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            float Number(int i) => float.Parse(word[i], CultureInfo.InvariantCulture);
            switch (word.FirstOrDefault())
            {
                case "tap":
                    if (!Engine.Tap(word[1])) return "no active object named " + word[1];
                    Engine.Frame();
                    Engine.Frame();
                    return null;
                case "drag":
                    Drag(UnityEngine.Camera.main.WorldToScreenPoint(new Vector3(Number(1), Number(2))));
                    return null;
                case "click":
                    Engine.Click(new Vector2(Number(1), Number(2)));
                    Engine.Frame();
                    Engine.Frame();
                    return null;
                case "wait":
                    for (int n = (int)Math.Round(Number(1) / Engine.step); n > 0 && !Engine.quit; n--) Engine.Frame();
                    return null;
                case "show":
                    Engine.Frame();
                    return null;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
        }
        return Usage;
    }

    // Press at the point, hold for a frame, release there.
    static void Drag(Vector3 screen)
    {
        Engine.Mouse(screen, true, true, false);
        Engine.Frame();
        Engine.Mouse(screen, false, true, false);
        Engine.Frame();
        Engine.Mouse(screen, false, false, true);
        Engine.Frame();
        Engine.Mouse(screen, false, false, false);
        Engine.Frame();
    }

    static string Report(bool tappable)
    {
        var text = new StringBuilder("--- " + Engine.scene + "\n");
        foreach (GUI.Drawn d in GUI.drawn) text.AppendLine(d.ToString());
        foreach (tk2dTextMesh mesh in Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<tk2dTextMesh>()).Where(m => m != null))
            text.AppendLine("text " + mesh.name + " \"" + mesh.shown + "\"");
        foreach (string e in Engine.events.Concat(Engine.errors)) text.AppendLine("* " + e);
        Engine.events.Clear();
        Engine.errors.Clear();
        if (tappable) text.AppendLine("can tap: " + string.Join(", ", Engine.objects.Where(Engine.Tappable).Select(g => g.name)));
        return text.ToString().TrimEnd();
    }
}
