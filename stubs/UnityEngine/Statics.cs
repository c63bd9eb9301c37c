// Stand-in for Unity's static services: Application (Android, scene loading from the host's
// table), Time (fixed 1/30 s frames), Input (fed by the host), Screen (a 1280x720 phone),
// PlayerPrefs (kept in a file under persistentDataPath), Resources (blank placeholders), Debug
// (standard error), the yield instructions and the inspector attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// The host drives these services: time moves only when Advance is called, BeginFrame takes one
    /// queued key event per frame, and PlayerPrefs changes stay in memory until Flush writes them.
    /// Resources and the scene searches go through Engine.
    /// </summary>
    public enum RuntimePlatform { WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

    public static class Application
    {
        internal static string persistentDataPathValue = "run-data";
        internal static string loadedLevelNameValue = "";

        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static string persistentDataPath { get { return persistentDataPathValue; } }
        public static string loadedLevelName { get { return loadedLevelNameValue; } }

        public static void LoadLevel(string name) { Engine.LoadScene(name, null); }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            Engine.LoadScene(name, op);
            return op;
        }

        public static void Quit()
        {
            PlayerPrefs.Flush();
            Engine.QuitRequested = true;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        private bool done;
        public bool allowSceneActivation = true;
        public bool isDone { get { return done; } }
        public float progress { get { return done ? 1f : 0.9f; } }
        internal void Finish() { done = true; }
    }

    public static class Time
    {
        // Kept in double: a float sum of 1/30 s drifts by seconds over thousands of seconds.
        private static double timeValue, realtime;
        private static float scale = 1f;
        private static int frames;

        public static float deltaTime { get { return Engine.FrameTime * scale; } }
        public static float unscaledDeltaTime { get { return Engine.FrameTime; } }
        public static float time { get { return (float)timeValue; } }
        internal static double exactTime { get { return timeValue; } }
        /// <summary>
        /// This advances by exactly 1/30 s per Advance call, whatever the wall clock does, unlike
        /// Unity, where it measures real elapsed time.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)realtime; } }
        public static int frameCount { get { return frames; } }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value; }
        }

        internal static void Advance()
        {
            frames++;
            realtime += 1.0 / 30.0;
            timeValue += 1.0 / 30.0 * scale;
        }

        internal static void Reset()
        {
            timeValue = realtime = 0.0;
            frames = 0;
            scale = 1f;
        }
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        private static readonly List<KeyValuePair<KeyCode, bool>> queued = new List<KeyValuePair<KeyCode, bool>>();
        private static Vector3 tilt;

        public static Vector3 acceleration { get { return tilt; } }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

        /// <summary>For the host: a key tap goes down in the next frame and up in the one after.</summary>
        public static void Tap(KeyCode key)
        {
            queued.Add(new KeyValuePair<KeyCode, bool>(key, true));
            queued.Add(new KeyValuePair<KeyCode, bool>(key, false));
        }

        /// <summary>For the host: the device's tilt, as acceleration x (left -1 .. right 1).</summary>
        public static void Tilt(float x) { tilt = new Vector3(x, -1f + Math.Abs(x), 0f); }

        internal static void BeginFrame()
        {
            up.Clear();
            if (queued.Count == 0) return;
            KeyValuePair<KeyCode, bool> next = queued[0];
            queued.RemoveAt(0);
            if (!next.Value) up.Add(next.Key);
        }

        internal static void Reset()
        {
            up.Clear();
            queued.Clear();
            tilt = new Vector3(0f, -1f, 0f);
        }
    }

    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class PlayerPrefs
    {
        private static readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>(StringComparer.Ordinal);
        private static bool dirty;

        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        /// <summary>Each line is key TAB kind and value, kind one letter i, f or s; newlines and tabs in values are escaped.</summary>
        internal static void Load()
        {
            values.Clear();
            dirty = false;
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
            {
                int tab = line.IndexOf('\t');
                if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
            }
        }

        internal static void Flush()
        {
            if (!dirty) return;
            dirty = false;
            Directory.CreateDirectory(Application.persistentDataPath);
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in values) sb.Append(Escape(pair.Key)).Append('\t').Append(Escape(pair.Value)).Append('\n');
            File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
        }

        private static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        /// <summary>Every saved key and value, as the host's prefs command prints them.</summary>
        public static IDictionary<string, string> All() { return new SortedDictionary<string, string>(values); }

        private static void Set(string key, char kind, string value)
        {
            values[key] = kind + value;
            dirty = true;
        }

        private static string Get(string key, char kind)
        {
            return values.TryGetValue(key, out string v) && v.Length > 0 && v[0] == kind ? v.Substring(1) : null;
        }

        public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, 's', value); }
        public static int GetInt(string key, int defaultValue) { string v = Get(key, 'i'); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
        public static float GetFloat(string key, float defaultValue) { string v = Get(key, 'f'); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture); }
        public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { dirty |= values.Remove(key); }
        public static void Save() { Flush(); }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Engine.LoadResource(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Engine.LoadResource(path, typeof(T)); }
        /// <summary>No asset folder is written, so a folder holds nothing.</summary>
        public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }
        /// <summary>
        /// The operation comes back already done, unlike Unity, where unloading runs over later
        /// frames.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.Finish(); return op; }
        /// <summary>
        /// The body is empty, so the asset stays as it was, unlike Unity, which unloads it from
        /// memory.
        /// </summary>
        public static void UnloadAsset(Object asset) { }

        /// <summary>The components of that type in the scene, inactive ones too, in an array of that type as Unity gives it.</summary>
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            // Only components of objects in the scene are gathered, unlike Unity, which also
            // returns assets and objects outside loaded scenes.
            List<Object> found = new List<Object>();
            foreach (GameObject go in Engine.SceneObjects())
            {
                foreach (Component c in go.components)
                {
                    if (type.IsInstanceOfType(c)) found.Add(c);
                }
            }
            Object[] result = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(result);
            return result;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogException(Exception e) { Console.Error.WriteLine("Exception: " + e); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only Escape is defined, with Unity's value; Unity's KeyCode has many more keys.
        /// </summary>
        Escape = 27
    }
}
