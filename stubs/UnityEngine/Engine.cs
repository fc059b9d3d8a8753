// Stand-in for the Unity engine (not Unity itself): time, input, screen, application and level
// loading, PlayerPrefs in memory, quality, logging and attributes, with only the members called.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public enum KeyCode { Escape, Mouse0 }

    public struct Touch { }

    public static class Input
    {
        internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), next = new HashSet<KeyCode>();
        internal static Vector3 nextMouse;

        public static Vector3 mousePosition { get; internal set; }

        // A tap goes down and up within the frame that the host gives it.
        public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return pressed.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return button == 0 && pressed.Contains(KeyCode.Mouse0); }
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        /// <summary>The level loads at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            if (Host.Known(index)) Host.level = index;
        }

        public static void LoadLevel(string name) { LoadLevel(Host.IndexOf(name)); }

        /// <summary>Progress holds at 0.9 until allowSceneActivation; the level then loads at the end of the frame.</summary>
        public static AsyncOperation LoadLevelAsync(int index)
        {
            if (!Host.Known(index)) return null;
            // Progress is already 0.9 from the start in this stub, unlike Unity, where it rises
            // from 0 while the level loads.
            var load = new AsyncOperation { level = index, progress = 0.9f };
            Host.loads.Add(load);
            return load;
        }

        /// <summary>
        /// Only raises Host.Quit in this stub, while Unity closes the running player.
        /// </summary>
        public static void Quit() { Host.Quit = true; }
        public static void OpenURL(string url) { Host.Urls.Add(url); }
    }

    public sealed class AsyncOperation
    {
        internal int level;
        public float progress;
        public bool allowSceneActivation = true;
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        static T Get<T>(string key, T defaultValue) { return saved.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static void SetInt(string key, int value) { saved[key] = value; }
        public static void SetFloat(string key, float value) { saved[key] = value; }
        public static void SetString(string key, string value) { saved[key] = value; }
        public static bool HasKey(string key) { return saved.ContainsKey(key); }
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index) { level = index; }
        public static int GetQualityLevel() { return level; }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Log.Add("" + message); }
        public static void LogWarning(object message) { Host.Log.Add("Warning: " + message); }
        public static void LogError(object message) { Host.Log.Add("Error: " + message); }
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects { get { return true; } }
    }

    public enum HideFlags { None, DontSave }

    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public sealed class ExecuteInEditMode : Attribute { }

    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
