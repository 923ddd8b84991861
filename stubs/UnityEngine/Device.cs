// Stands in for the Unity engine: input, time, screen, saved prefs, resources, log, device,
// application and the Social / Android bridges, as the scripts call them. Plain stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    /// <summary>Set by the host between frames; Down and Up hold only in the frame of the change.</summary>
    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>();
        internal static readonly Dictionary<string, int> downFrame = new Dictionary<string, int>();
        internal static readonly Dictionary<string, int> upFrame = new Dictionary<string, int>();
        public static Vector3 mousePosition;
        public static int touchCount;

        internal static void Press(string name) { held.Add(name); downFrame[name] = Time.frameCount + 1; }
        internal static void Release(string name) { held.Remove(name); upFrame[name] = Time.frameCount + 1; }
        static bool At(Dictionary<string, int> d, string name) { int f; return d.TryGetValue(name, out f) && f == Time.frameCount; }

        public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
        public static bool GetButtonDown(string buttonName) { return At(downFrame, buttonName); }
        public static bool GetButtonUp(string buttonName) { return At(upFrame, buttonName); }
        public static bool GetKey(string name) { return held.Contains(name); }
        public static bool GetKeyUp(string name) { return At(upFrame, name); }
        public static bool anyKey { get { return held.Count > 0; } }
    }

    public static class Time
    {
        internal static double gameTime;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float timeScale = 1f;
        public static int frameCount { get; internal set; }
        public static float time { get { return (float)gameTime; } }
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed sizes, unlike Unity, where Screen reports the actual window or display
        /// size.
        /// </summary>
        public static int width = 720;
        public static int height = 1280;
    }

    /// <summary>Kept for the process.</summary>
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    /// <summary>Reads a placeholder under Resources/ beside the program; null where there is none.</summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            // Only a .wav file with a matching name counts, and it always comes back as an
            // AudioClip. Unity loads any kind of asset found in a Resources folder.
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
            string file = Path.GetFileName(path);
            string folder = Path.Combine(dir, Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(folder)) return null;
            foreach (var f in Directory.GetFiles(folder))
                if (Path.GetFileNameWithoutExtension(f) == file && f.EndsWith(".wav")) return new AudioClip { name = file };
            return null;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
    }

    public static class Handheld
    {
        public static void Vibrate() { Engine.Log("Handheld: the device vibrates"); }
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        /// <summary>
        /// This is a fixed value, unlike Unity, which reports the platform actually running.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        /// <summary>Acts at the end of the frame.</summary>
        public static void LoadLevel(string name) { Engine.PendingLevel = name; }
        public static void Quit() { Engine.Log("Application: quit"); Engine.QuitRequested = true; }
        /// <summary>
        /// This only logs, unlike Unity, which opens the address in the system's browser or
        /// handler.
        /// </summary>
        public static void OpenURL(string url) { Engine.Log("Application: open " + url); }
    }

    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser { get { return Active.localUser; } }
        public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
    }

    /// <summary>Reached only on Android; nothing to call here.</summary>
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className) { }
        public void Call(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
    }
}
