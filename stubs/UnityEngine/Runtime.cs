// Stand-in of the Unity engine: Time, Input, PlayerPrefs, Screen, Application, scenes and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// A plain public field starting at 1/60 s in this stub, unlike Unity, where deltaTime is
        /// read-only and measured from each frame.
        /// </summary>
        public static float deltaTime = 1f / 60f;
        public static float time;
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        None = 0, Space = 32, Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Return = 13, Escape = 27,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2
    }

    /// <summary>Keys and mouse as the host sets them: held, down this frame, up this frame.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        internal static void Press(KeyCode k)
        {
            if (held.Add(k)) down.Add(k);
        }
        internal static void Release(KeyCode k)
        {
            if (held.Remove(k)) up.Add(k);
        }
        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
        }
        internal static void Reset()
        {
            held.Clear();
            EndFrame();
            mousePosition = Vector3.zero;
        }

        public static bool GetKey(KeyCode k) => held.Contains(k);
        public static bool GetKeyDown(KeyCode k) => down.Contains(k);
        public static bool GetKeyUp(KeyCode k) => up.Contains(k);
        public static bool GetMouseButtonDown(int b) => down.Contains(KeyCode.Mouse0 + b);
    }

    /// <summary>Key-value store kept in a file: PLAYERPREFS_FILE, else playerprefs.txt in the working directory.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") is string p && p.Length > 0 ? p : "playerprefs.txt";

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length < 3) continue;
                        values[p[0]] = p[1] == "i" ? int.Parse(p[2], CultureInfo.InvariantCulture)
                            : p[1] == "f" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
                    }
                return values;
            }
        }

        static void Store(string key, object value)
        {
            Values[key] = value;
            // Every SetInt or SetFloat rewrites the whole file at once in this stub, unlike Unity,
            // which keeps changes in memory until Save is called or the application quits.
            Save();
        }

        public static void Save() => File.WriteAllLines(FilePath, Values.Select(kv =>
            kv.Key + "\t" + (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));

        public static void SetInt(string key, int value) => Store(key, value);
        public static void SetFloat(string key, float value) => Store(key, value);
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static void DeleteAll()
        {
            values = new Dictionary<string, object>();
            if (File.Exists(FilePath)) File.Delete(FilePath);
        }
    }

    public static class Screen
    {
        public static int width = 960, height = 540;
        public static bool fullScreen;
        /// <summary>
        /// Only records the values here; Unity also resizes the window or display.
        /// </summary>
        public static void SetResolution(int w, int h, bool full)
        {
            width = w;
            height = h;
            fullScreen = full;
        }
    }

    public static class Application
    {
        public static int loadedLevel => SceneManagement.SceneManager.activeIndex;
        public static void LoadLevel(int index) => EngineLoop.pendingScene = index;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
        public static void LogException(Exception e) => Console.Error.WriteLine("Exception: " + e);
        /// <summary>
        /// The DrawRay overloads draw nothing in this stub, unlike Unity, which draws the ray in
        /// the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        internal static int activeIndex;
        public static Scene GetActiveScene() => new Scene { buildIndex = activeIndex };
    }
}
