// Stand-in for UnityEngine's value types and small services (Vector2/3, Rect, Color, Gradient, Mathf,
// Random, Debug, Application). Only what the game's scripts call. Not Unity itself.
using System;
using System.IO;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1f, 1f, 1f);

        public static Color Lerp(Color x, Color y, float t)
        {
            t = Mathf.Clamp01(t);
            return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
        }

        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public struct GradientColorKey
    {
        public Color color;
        public float time;
        public GradientColorKey(Color col, float time) { color = col; this.time = time; }
    }

    public class Gradient
    {
        public GradientColorKey[] colorKeys { get; set; } = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };

        /// <summary>The colour at the time (0 to 1), blended between the keys around it.</summary>
        public Color Evaluate(float time)
        {
            // Unity's Gradient takes alpha from separate alpha keys; this stub has none and blends
            // the alpha stored in each colour key.
            GradientColorKey[] keys = colorKeys;
            if (time <= keys[0].time) return keys[0].color;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                    return Color.Lerp(keys[i - 1].color, keys[i].color, (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time));
            return keys[keys.Length - 1].color;
        }
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static float Clamp01(float value) => value < 0f ? 0f : value > 1f ? 1f : value;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>An int from min to max, max excluded.</summary>
        public static int Range(int minInclusive, int maxExclusive) => minInclusive >= maxExclusive ? minInclusive : random.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        /// <summary>
        /// Prints to standard output, which SceneTest captures; Unity writes to its console and log
        /// instead.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>UNITY_PERSISTENT_DATA_PATH, else a folder in the temp folder.</summary>
        public static string persistentDataPath => Folder("UNITY_PERSISTENT_DATA_PATH", "persistent");
        /// <summary>UNITY_DATA_PATH, else a folder in the temp folder.</summary>
        public static string dataPath => Folder("UNITY_DATA_PATH", "data");

        static string Folder(string setting, string name)
        {
            // Unity picks a folder by platform. This stub takes an environment variable or a temp
            // folder, and creates the folder on every read.
            string path = Environment.GetEnvironmentVariable(setting);
            if (string.IsNullOrEmpty(path)) path = Path.Combine(Path.GetTempPath(), "unity-game", name);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>No browser here: the address is printed.</summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
    }
}
