// Stand-in for the Unity engine (UnityEngine): time, saved values, the screen, input fed by the
// host, and the application calls the game's scripts make.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// A frame is 1/60 s of game time, scaled by timeScale.
        /// </summary>
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// Saved values, kept in memory. A key never saved, or saved as the other type, reads as 0, or
    /// as GetInt's default.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object v) && v is float f ? f : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Ended,
        Canceled
    }

    public enum KeyCode
    {
        Escape
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>
    /// What the host feeds for the current frame.
    /// </summary>
    public static class Input
    {
        internal static readonly List<Touch> fed = new List<Touch>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static Touch[] touches
        {
            get { return fed.ToArray(); }
        }

        public static int touchCount
        {
            get { return fed.Count; }
        }

        public static Touch GetTouch(int index)
        {
            return fed[index];
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        /// <summary>
        /// Takes effect at the end of the frame, or at once outside a frame.
        /// </summary>
        public static void LoadLevel(int index)
        {
            Engine.LoadLevel(index);
        }

        /// <summary>
        /// No browser here: the URL is kept for the host to show.
        /// </summary>
        public static void OpenURL(string url)
        {
            Engine.OpenedUrls.Add(url);
        }
    }

    public class WWW
    {
        /// <summary>
        /// Percent-encodes s so that it survives a query string.
        /// </summary>
        public static string EscapeURL(string s)
        {
            return Uri.EscapeDataString(s);
        }
    }
}
