// Stand-in for Unity's PlayerPrefs: values are kept in a file so that progress survives a restart,
// as on a phone. The file is $PLAYERPREFS_FILE, or .quiz-playerprefs.json in the home folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        private static string loadedPath;
        private static Store store;

        private static string FilePath
        {
            get
            {
                return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".quiz-playerprefs.json");
            }
        }

        /// <summary>
        /// Reads the file again whenever the setting points at another one.
        /// </summary>
        private static Store Data
        {
            get
            {
                string path = FilePath;
                if (loadedPath != path)
                {
                    loadedPath = path;
                    store = File.Exists(loadedPath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(loadedPath)) : new Store();
                }
                return store;
            }
        }

        private static void Save()
        {
            File.WriteAllText(loadedPath, JsonSerializer.Serialize(store));
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Data.Ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Data.Ints[key] = value;
            Save();
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Data.Strings.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Data.Strings[key] = value;
            Save();
        }
    }
}
