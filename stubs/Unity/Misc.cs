// Stand-in of the Unity engine (input, sound, application, screen, log and saved preferences),
// not Unity's code. Nothing is heard: sound sources only remember what they play.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Mouse button 0 and its position, as the host sets them.</summary>
    public static class Input
    {
        internal static bool pressed;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && pressed;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        /// <summary>Kept in Host.sounds.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Host.sounds.Add(clip);
        }
    }

    public static class Application
    {
        public static int targetFrameRate;

        /// <summary>Null until a level is loaded.</summary>
        public static string loadedLevelName { get; internal set; }

        /// <summary>Records the level's name; the host stops there.</summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
        }
    }

    public static class Screen
    {
        public static int width
        {
            get { return 640; }
        }

        public static int height
        {
            get { return 1136; }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    /// <summary>Kept in the file PlayerPrefs.txt in the working folder, one key=value a line.</summary>
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> saved;

        static Dictionary<string, string> prefs
        {
            get
            {
                if (saved == null)
                {
                    saved = new Dictionary<string, string>();
                    if (File.Exists(file))
                        foreach (string line in File.ReadAllLines(file))
                        {
                            int at = line.IndexOf('=');
                            if (at > 0) saved[line.Substring(0, at)] = line.Substring(at + 1);
                        }
                }
                return saved;
            }
        }

        public static bool HasKey(string key)
        {
            return prefs.ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return prefs.TryGetValue(key, out string value) && int.TryParse(value, out int n) ? n : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value.ToString();
        }

        public static string GetString(string key)
        {
            return prefs.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }

        public static void DeleteAll()
        {
            prefs.Clear();
        }

        public static void Save()
        {
            File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }
}
