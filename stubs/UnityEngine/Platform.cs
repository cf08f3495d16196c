// Stand-in for the Unity engine's services (Time, Input, Screen, Application, PlayerPrefs, Debug)
// and its Android bridge, with only the members that the game's scripts call.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    // Set by the host for each frame (Engine.Mouse).
    public static class Input
    {
        internal static bool down, held, up;
        public static Vector3 mousePosition;
        public static bool GetMouseButton(int button) => held;
        public static bool GetMouseButtonDown(int button) => down;
        public static bool GetMouseButtonUp(int button) => up;
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Application
    {
        // The scene changes at the end of the frame.
        public static void LoadLevel(string name) => Engine.pendingLevel = name;

        public static void Quit()
        {
            Engine.quit = true;
            Engine.events.Add("quit");
        }

        public static void OpenURL(string url) => Engine.events.Add("URL opened: " + url);
    }

    // Kept in a plain text file, one "key=value" a line; the file is a setting.
    public static class PlayerPrefs
    {
        public static string file = "playerprefs.txt";

        static Dictionary<string, int> Read() => File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Read().TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> all = Read();
            all[key] = value;
            File.WriteAllLines(file, all.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.Error.WriteLine(message);
    }

    // There is no Android here: the package manager finds no app installed, unless a test's own call
    // puts its package into `installed`.
    public class AndroidJavaObject : System.IDisposable
    {
        public void Dispose() { }

        internal static readonly HashSet<string> installed = new HashSet<string>();

        public T Call<T>(string method, params object[] args) =>
            method == "getLaunchIntentForPackage" && !installed.Contains((string)args[0]) ? default : (T)(object)new AndroidJavaObject();
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
        public T GetStatic<T>(string field) => (T)(object)new AndroidJavaObject();
    }
}
