// Stand-ins for Unity's Application (persistentDataPath, which the host sets), PlayerPrefs and
// Debug. PlayerPrefs are kept in a file in persistentDataPath, read at first use after the folder
// is set, and written by Save; like Unity, the host saves them once more when it quits.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        static string dataPath;

        public static string persistentDataPath
        {
            get { return dataPath; }
            set
            {
                dataPath = value;
                PlayerPrefs.values = null;
            }
        }
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> values;
        static bool changed;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    changed = false;
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            string[] pair = line.Split('=');
                            values[pair[0]] = int.Parse(pair[1]);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key) => GetInt(key, 0);

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            changed = true;
        }

        public static void Save()
        {
            if (!changed)
                return;
            File.WriteAllLines(FilePath, Values.Select(pair => pair.Key + "=" + pair.Value));
            changed = false;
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
