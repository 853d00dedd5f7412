// Plain stand-in for the Unity engine: time, screen, input, levels, saved settings and the log.
// The host sets the screen and feeds the input; the engine (Engine.cs) moves time and levels.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
    }

    public static class Screen
    {
        public static int width, height;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended }

    public enum KeyCode { Escape }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
        public int fingerId;
    }

    // touches and keysDown hold one frame's input; the engine clears them after the frame.
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        public static bool mouseButton;
        public static List<KeyCode> keysDown = new List<KeyCode>();

        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }
    }

    public static class Application
    {
        public static int loadedLevel;

        // The level loads after the frame, as in the engine.
        public static void LoadLevel(int index)
        {
            Engine.levelToLoad = index;
        }

        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    // Kept as key=value lines in PlayerPrefs.txt in the working folder, so that they survive a restart.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, int> prefs;

        public static int GetInt(string key)
        {
            int value;
            Prefs().TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Prefs()[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pref in prefs) lines.Add(pref.Key + "=" + pref.Value);
            File.WriteAllLines(file, lines);
        }

        public static void DeleteAll()
        {
            prefs = new Dictionary<string, int>();
            File.Delete(file);
        }

        static Dictionary<string, int> Prefs()
        {
            if (prefs != null) return prefs;
            prefs = new Dictionary<string, int>();
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] pair = line.Split('=');
                    prefs[pair[0]] = int.Parse(pair[1]);
                }
            return prefs;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
