// Stand-in for the Unity engine: Application, PlayerPrefs (in memory for the run), Time, Screen,
// Input and Debug, as far as the game's scripts use them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get { return EngineHost.loadedLevel; } }

        public static void LoadLevel(string name)
        {
            EngineHost.LoadLater(name);
        }

        public static void LoadLevel(int index)
        {
            EngineHost.LoadLater(index);
        }

        public static void LoadLevelAsync(string name)
        {
            EngineHost.LoadLater(name);
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: " + url);
            EngineHost.openedURL = url;
        }

        /// <summary>
        /// This only logs and sets quitAsked, where Unity's Quit closes the player.
        /// </summary>
        public static void Quit()
        {
            Debug.Log("Application.Quit");
            EngineHost.quitAsked = true;
        }
    }

    /// <summary>
    /// This holds only ints, in memory for this run, while Unity's PlayerPrefs also stores floats
    /// and strings and keeps them between runs.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            ints.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key)
        {
            return EngineHost.keysUp.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }
    }
}
