// Stand-in for the Unity engine (UnityEngine): the frame loop a host drives, simulated time,
// application, player prefs kept in a file, resources read from a folder, random, log, gizmos, scenes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    /// <summary>The engine's player loop, driven by the host: Start, Update, coroutines, LateUpdate, with simulated time.</summary>
    public static class Engine
    {
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        public static float FrameTime = 1f / 30f;
        public static bool Running = true;

        internal static void Register(MonoBehaviour mb)
        {
            if (!behaviours.Contains(mb)) behaviours.Add(mb);
        }

        private static IEnumerable<MonoBehaviour> Live()
        {
            behaviours.RemoveAll(mb => mb.destroyed);
            return behaviours.Where(mb => mb.enabled && mb.gameObject.activeInHierarchy).ToArray();
        }

        /// <summary>Runs one frame.</summary>
        public static void Frame()
        {
            Time.deltaTime = FrameTime;
            Time.time += FrameTime;
            // realtimeSinceStartup moves by the fixed frame time in this stub, unlike Unity, where
            // it follows the wall clock.
            Time.realtimeSinceStartup += FrameTime;
            foreach (MonoBehaviour mb in Live())
            {
                if (mb.started || mb.destroyed) continue;
                mb.started = true;
                mb.Send("Start");
            }
            foreach (MonoBehaviour mb in Live()) if (!mb.destroyed && mb.gameObject.activeInHierarchy) mb.Send("Update");
            foreach (MonoBehaviour mb in Live()) if (!mb.destroyed) mb.StepCoroutines();
            foreach (MonoBehaviour mb in Live()) if (!mb.destroyed && mb.gameObject.activeInHierarchy) mb.Send("LateUpdate");
        }

        /// <summary>Runs frames for that much game time, or until Application.Quit.</summary>
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - FrameTime / 2 && Running; t += FrameTime) Frame();
        }

        /// <summary>The scene view's pass: OnDrawGizmos of every active behaviour.</summary>
        public static void DrawGizmos()
        {
            Gizmos.cubes.Clear();
            foreach (MonoBehaviour mb in Live()) mb.Send("OnDrawGizmos");
        }

        /// <summary>Empties the scene and time, as a fresh start of the player.</summary>
        public static void Reset()
        {
            while (GameObject.all.Count > 0) Object.Destroy(GameObject.all[0]);
            behaviours.Clear();
            Time.time = Time.realtimeSinceStartup = 0;
            Running = true;
            SceneManagement.SceneManager.loadedScene = null;
            PlayerPrefs.Reload();
        }
    }

    public static class Time
    {
        public static float deltaTime = 1f / 30f;
        public static float fixedDeltaTime = 0.02f;
        public static float time;
        public static float realtimeSinceStartup;
    }

    public static class Application
    {
        private static string dataPath;

        public static string persistentDataPath
        {
            // Settable and defaulting to a "persistent" folder in the working directory, unlike
            // Unity's read-only, platform-chosen path.
            get { return dataPath ?? (dataPath = Path.Combine(Environment.CurrentDirectory, "persistent")); }
            set { dataPath = value; }
        }

        /// <summary>Writes the player prefs and ends the frame loop.</summary>
        public static void Quit()
        {
            PlayerPrefs.Save();
            Engine.Running = false;
        }
    }

    /// <summary>Kept in the file persistentDataPath/PlayerPrefs.txt (a line a key, the value in Base64), written by Save and Quit.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> values;

        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                {
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[line.Substring(0, tab)] = Encoding.UTF8.GetString(Convert.FromBase64String(line.Substring(tab + 1)));
                    }
                }
                return values;
            }
        }

        internal static void Reload() { values = null; }

        /// <summary>
        /// Only string values exist in this stub; Unity's PlayerPrefs also has int and float
        /// getters and setters.
        /// </summary>
        public static void SetString(string key, string value) { Values[key] = value; }
        public static string GetString(string key, string defaultValue = "")
        {
            string v;
            return Values.TryGetValue(key, out v) ? v : defaultValue;
        }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { Values.Remove(key); }
        public static void DeleteAll() { Values.Clear(); }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, Values.Select(kv => kv.Key + "\t" + Convert.ToBase64String(Encoding.UTF8.GetBytes(kv.Value))));
        }
    }

    /// <summary>Loads text assets from the Resources folder beside the running program.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", path + ".txt");
            // Any type other than TextAsset gives null in this stub, unlike Unity, which loads
            // other asset types too.
            if (typeof(T) != typeof(TextAsset) || !File.Exists(file)) return null;
            return (T)(Object)new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
        }

        /// <summary>Every live object of the type, inactive ones included.</summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            if (typeof(T) == typeof(GameObject)) return GameObject.all.Cast<T>().ToArray();
            return GameObject.all.SelectMany(go => go.GetComponents<T>()).ToArray();
        }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();
        public static void InitState(int seed) { random = new System.Random(seed); }
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
        /// <summary>
        /// The result stays below max here, since NextDouble is below 1; Unity's float Range can
        /// return max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class Gizmos
    {
        public struct Cube { public Vector3 center; public Vector3 size; public Color color; }

        /// <summary>The cubes drawn in the last DrawGizmos pass.</summary>
        public static readonly List<Cube> cubes = new List<Cube>();
        public static Color color = new Color(1, 1, 1, 1);

        public static void DrawCube(Vector3 center, Vector3 size)
        {
            cubes.Add(new Cube { center = center, size = size, color = color });
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, unlike Unity, where it turns false once a non-looping
        /// clip ends.
        /// </summary>
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        /// <summary>
        /// Compares components exactly, unlike Unity, whose == treats vectors within a tiny
        /// distance as equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
        public override string ToString() { return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() { return string.Format("RGBA({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", r, g, b, a); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene last asked for; no scene file is loaded.</summary>
        public static string loadedScene;

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            loadedScene = sceneName;
            // The scene counts as loaded at once and no object is destroyed, unlike Unity, which
            // unloads the current scene's objects not kept by DontDestroyOnLoad.
            return new AsyncOperation { isDone = true };
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>Unity's UI namespace; the game's files only name it.</summary>
    internal static class Placeholder { }
}
