// Stand-in for UnityEngine's PlayerPrefs, JsonUtility and Resources: prefs kept in a file in
// persistentDataPath, JSON of public fields, and assets read from the Resources folder beside the
// program. Not Unity itself.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        // Each key holds one value and its type: [type, value].
        static Dictionary<string, string[]> Read() =>
            File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath)) : new Dictionary<string, string[]>();

        static void Set(string key, string type, string value)
        {
            Dictionary<string, string[]> prefs = Read();
            prefs[key] = new[] { type, value };
            // Each set rewrites the file at once; Unity keeps changes in memory until
            // PlayerPrefs.Save or quit.
            File.WriteAllText(FilePath, JsonSerializer.Serialize(prefs));
        }

        static string Get(string key, string type) => Read().TryGetValue(key, out string[] entry) && entry[0] == type ? entry[1] : null;

        public static void SetInt(string key, int value) => Set(key, "int", value.ToString(CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, "string", value);
        public static int GetInt(string key, int defaultValue = 0) => Get(key, "int") is string v ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Get(key, "string") ?? defaultValue;
        public static bool HasKey(string key) => Read().ContainsKey(key);
        public static void DeleteAll() => File.Delete(FilePath);
    }

    public static class JsonUtility
    {
        /// <summary>
        /// Enums are written as names and public properties are included, whereas Unity's
        /// JsonUtility writes enums as numbers and skips properties.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true, Converters = { new JsonStringEnumConverter() } };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type) => JsonSerializer.Deserialize(json, type, options);
    }

    public static class Resources
    {
        /// <summary>A file under Resources by its path without extension; null when there is none.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(folder)
                ? Directory.GetFiles(folder).OrderBy(f => f).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path))
                : null;
            if (file == null) return null;
            Object asset;
            if (typeof(T) == typeof(Sprite))
            {
                Texture2D texture = Texture2D.Decode(File.ReadAllBytes(file));
                asset = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f), 100f);
            }
            else if (typeof(T).IsAssignableFrom(typeof(Texture2D)))
                asset = Texture2D.Decode(File.ReadAllBytes(file));
            else if (typeof(ScriptableObject).IsAssignableFrom(typeof(T)))
                asset = (Object)JsonUtility.FromJson(File.ReadAllText(file), typeof(T));
            else
                return null;
            asset.name = Path.GetFileName(path);
            return (T)asset;
        }
    }
}
