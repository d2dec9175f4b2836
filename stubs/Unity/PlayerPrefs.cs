// Stand-in for UnityEngine's PlayerPrefs (Unity engine, not available here): a JSON file under persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>Small persisted key/value settings.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, JsonElement> values;
        private static string loadedFrom;

        private static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");

        private static Dictionary<string, JsonElement> Values
        {
            get
            {
                string path = FilePath;
                if (values == null || loadedFrom != path)
                {
                    loadedFrom = path;
                    values = File.Exists(path)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) ?? new Dictionary<string, JsonElement>()
                        : new Dictionary<string, JsonElement>();
                }
                return values;
            }
        }

        private static void Set(string key, object value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
            Save();
        }

        /// <summary>True when the key is stored.</summary>
        public static bool HasKey(string key) => Values.ContainsKey(key);

        /// <summary>Removes the key.</summary>
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }

        /// <summary>Removes every key.</summary>
        public static void DeleteAll() { Values.Clear(); Save(); }

        /// <summary>Stores a float.</summary>
        public static void SetFloat(string key, float value) => Set(key, value);

        /// <summary>Stores a string.</summary>
        public static void SetString(string key, string value) => Set(key, value ?? "");

        /// <summary>The stored float, or the default (0) when missing.</summary>
        public static float GetFloat(string key, float defaultValue = 0f)
            => Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : defaultValue;

        /// <summary>The stored string, or the default ("") when missing.</summary>
        public static string GetString(string key, string defaultValue = "")
            => Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;

        /// <summary>Writes the values to disk.</summary>
        public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));

        internal static void Reset() { values = null; loadedFrom = null; }
    }
}
