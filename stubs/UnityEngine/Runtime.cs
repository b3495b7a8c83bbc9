// Stand-in for the Unity engine (UnityEngine): time, scene loading, saved preferences, input and screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(int index) { Host.pendingLevel = index; }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            Host.pendingAsync = new AsyncOperation { level = index };
            return Host.pendingAsync;
        }

        /// <summary>
        /// Unlike Unity, which closes the player or opens a browser, Quit and OpenURL in this stub
        /// only print a line to the console.
        /// </summary>
        public static void Quit() { Console.WriteLine("quit"); }
        public static void OpenURL(string url) { Console.WriteLine("open URL " + url); }
    }

    // A background load: its progress grows by a quarter each frame and the level is loaded at the end
    // of the frame in which it reaches 1.
    public class AsyncOperation
    {
        internal int level;
        public float progress { get; internal set; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        // The host names the file that keeps the preferences; without one they stay in memory.
        internal static void Use(string path)
        {
            file = path;
            values.Clear();
            if (path == null || !File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                if (parts.Length == 3)
                    values[parts[0]] = parts[1] == "i" ? (object)int.Parse(parts[2], CultureInfo.InvariantCulture) : parts[2];
            }
        }

        public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
        /// <summary>
        /// Unlike Unity, which keeps changed preferences in memory until Save or quit, each setter
        /// in this stub rewrites the whole file at once.
        /// </summary>
        public static void SetInt(string key, int value) { values[key] = value; Save(); }
        public static void SetString(string key, string value) { values[key] = value; Save(); }
        internal static IEnumerable<KeyValuePair<string, object>> All { get { return values; } }

        public static void Save()
        {
            if (file == null) return;
            var lines = new List<string>();
            foreach (var entry in values)
                lines.Add(entry.Key + "\t" + (entry.Value is int ? "i" : "s") + "\t" + Convert.ToString(entry.Value, CultureInfo.InvariantCulture));
            File.WriteAllLines(file, lines);
        }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
    }

    public enum KeyCode { None = 0, Escape = 27 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
        public int fingerId { get; set; }
    }

    // Set by the host for the next frame.
    public static class Input
    {
        internal static readonly List<Touch> touchList = new List<Touch>();
        internal static bool mouseDown;
        internal static KeyCode keyDown;

        public static Touch[] touches { get { return touchList.ToArray(); } }
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Only button 0 is ever reported down in this stub, while Unity also reports the right and
        /// middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButton(int button) { return button == 0 && mouseDown; }
        public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && keyDown == key; }
    }
}
