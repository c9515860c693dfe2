// Stand-in for UnityEngine's values and static services that the scripts call: vectors and
// rotations, time, input, the skybox, stored preferences and the application itself.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Moves current straight toward target by at most maxDistanceDelta, stopping on target.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
            float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance <= maxDistanceDelta || distance == 0)
                return target;
            float part = maxDistanceDelta / distance;
            return new Vector3(current.x + dx * part, current.y + dy * part, current.z + dz * part);
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    /// <summary>
    /// Holds a rotation as its euler angles, each brought into 0..360, so -726 reads 354.
    /// </summary>
    public struct Quaternion
    {
        Vector3 angles;

        public Vector3 eulerAngles => angles;

        public static Quaternion Euler(Vector3 euler) => new Quaternion { angles = new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z)) };

        static float Wrap(float angle)
        {
            angle %= 360;
            return angle < 0 ? angle + 360 : angle;
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// The last frame's seconds, scaled by timeScale.
        /// </summary>
        public static float deltaTime;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        /// <summary>
        /// The keys held during this frame; the start sets them.
        /// </summary>
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>
        /// The start holds a key for one frame at a time, so that frame is the one it goes down in.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => held.Contains(key);
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    /// <summary>
    /// Kept in a small key=value file, so that they survive a restart as Unity's do.
    /// </summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Where the file lies; tests point it at their own.
        /// </summary>
        public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Assembly-CSharp", "PlayerPrefs.txt");

        static string loadedPath;
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values()
        {
            if (loadedPath != path)
            {
                values = File.Exists(path) ? File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]) : new Dictionary<string, string>();
                loadedPath = path;
            }
            return values;
        }

        static void Set(string key, string value)
        {
            if (Values().TryGetValue(key, out string old) && old == value)
                return;
            values[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static string GetString(string key) => Values().TryGetValue(key, out string value) ? value : "";

        public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }
    }

    public static class Application
    {
        public static int loadedLevel => SceneManager.activeIndex;

        public static void LoadLevel(string name)
        {
            Console.WriteLine("Application.LoadLevel(" + name + ")");
            SceneManager.LoadScene(name);
        }

        public static void LoadLevel(int index)
        {
            Console.WriteLine("Application.LoadLevel(" + index + ")");
            SceneManager.LoadScene(index);
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL(" + url + ")");
        }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit()");
            SceneManager.quit = true;
        }
    }
}
