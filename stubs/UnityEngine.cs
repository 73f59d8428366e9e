// Stand-in for the Unity engine (not the engine): the value types and static services that the
// game scripts call, plain, with no rendering, sound or device behind them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        /// <summary>
        /// A zero vector gives NaN components here, whereas Unity returns the zero vector for very
        /// short vectors.
        /// </summary>
        public Vector3 normalized { get { return this * (1 / magnitude); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    // Rotation is not modelled: forward is always +z and right +x.
    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
        public static Quaternion Euler(float x, float y, float z) { return identity; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
        public static Color white { get { return new Color(1, 1, 1); } }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public struct LayerMask
    {
        public int value;
    }

    public enum KeyCode { F, P }

    public class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    public static class Mathf
    {
        public static float Round(float f) { return (float)Math.Round(f); }
        public static float Abs(float f) { return Math.Abs(f); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        // The upper bound is excluded, as with the engine's int overload.
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Time
    {
        public static float time;
        /// <summary>
        /// This is a fixed step of 1/30 s, so thirty frames make one second; in Unity it is
        /// measured each frame.
        /// </summary>
        public static float deltaTime = 1 / 30f;
    }

    public static class Debug
    {
        static string last;
        static int repeats;

        // Prints each message; a message repeated frame after frame prints once, with its count
        // when another line comes (the console's collapse).
        public static void Log(object message)
        {
            string text = Convert.ToString(message, CultureInfo.InvariantCulture);
            if (text == last)
            {
                repeats++;
                return;
            }
            Flush();
            Console.WriteLine(text);
            last = text;
        }

        public static void Flush()
        {
            if (repeats > 0)
                Console.WriteLine("  (x" + (repeats + 1) + ")");
            last = null;
            repeats = 0;
        }
    }

    public static class Input
    {
        // Keys held during the coming frame, and the device's tilt; the start sets both.
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3 acceleration;
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        /// <summary>
        /// Here this is true on every frame the key is held, whereas Unity's GetKeyDown is true
        /// only on the frame the key goes down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
    }

    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
    }

    public static class Application
    {
        public static bool quitting;
        /// <summary>
        /// This only logs and sets quitting, so the program goes on; a built Unity player closes.
        /// </summary>
        public static void Quit() { Debug.Log("Application.Quit"); quitting = true; }
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawSphere(Vector3 center, float radius) { Debug.Log("Gizmos.DrawSphere " + center + " radius " + radius + " " + color); }
    }

    // Saved values live in a plain file, so they outlive the program. Set and DeleteAll change
    // them in memory; Save writes the file, as the engine does at quit.
    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values()
        {
            if (values == null)
            {
                values = new Dictionary<string, string>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                    {
                        string[] pair = line.Split('\t');
                        values[pair[0]] = pair[1];
                    }
            }
            return values;
        }

        public static void Save()
        {
            var lines = new List<string>();
            foreach (var pair in Values())
                lines.Add(pair.Key + "\t" + pair.Value);
            File.WriteAllLines(path, lines);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string value;
            // A value saved with SetFloat that is not a whole number makes int.Parse throw here,
            // whereas Unity returns the default for a key saved as the other type.
            return Values().TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            string value;
            return Values().TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value) { Values()[key] = value.ToString(CultureInfo.InvariantCulture); }
        public static void SetFloat(string key, float value) { Values()[key] = value.ToString("R", CultureInfo.InvariantCulture); }
        public static void DeleteAll() { Values().Clear(); }
    }
}
