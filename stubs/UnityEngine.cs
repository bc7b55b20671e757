// Stand-in for the Unity engine and its player, with only what src/ and the start call. Nothing is
// drawn or played: the engine prints lines instead.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Only a null check here, unlike Unity, where a destroyed object also counts as false.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;
        public readonly Transform transform = new Transform();
        public GameObject(string name) { this.name = name; Player.objects.Add(this); }
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { name = name, gameObject = this };
            if (c is MonoBehaviour s) Player.scripts.Add(s);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time) => Player.invokes.Add((this, methodName, Player.time + time));
    }

    public class Transform
    {
        public Vector3 eulerAngles;
        public void Rotate(Vector3 axis, float angle) => eulerAngles.z = ((eulerAngles.z + axis.z * angle) % 360 + 360) % 360;
    }

    // Only Z: rotations about Z are the only ones made.
    public struct Vector3
    {
        public float z;
        public static Vector3 forward => new Vector3 { z = 1 };
        public static Vector3 operator -(Vector3 v) => new Vector3 { z = -v.z };
    }

    public static class Time { public static float timeScale = 1, deltaTime; }

    public enum KeyCode { None, Escape }

    public static class Input { public static bool GetKeyDown(KeyCode key) => Player.key == key; }

    public static class Application
    {
        public static void Quit() { Console.WriteLine("quit"); Player.quit = true; }
        public static void LoadLevel(string name) => Player.next = name;
        public static void OpenURL(string url) => Console.WriteLine("open " + url);
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public class AudioSource : Component
    {
        /// <summary>
        /// Write-only and only printed here, while Unity's volume can also be read back.
        /// </summary>
        public float volume { set => Console.WriteLine($"{name} volume {value}"); }
        public void Play() => Console.WriteLine(name + " plays");
    }

    public class AsyncOperation
    {
        public bool isDone => Player.next == null;
        /// <summary>
        /// Jumps from 0 to 1 once the scene is built, unlike Unity, where progress rises in steps
        /// while loading.
        /// </summary>
        public float progress => isDone ? 1 : 0;
    }

    // Saved values, one key=value a line in PlayerPrefs.txt in the working folder.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> Read() =>
            File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new();
        public static int GetInt(string key) => Read().TryGetValue(key, out var value) ? int.Parse(value) : 0;
        public static void SetInt(string key, int value)
        {
            var values = Read();
            values[key] = value.ToString();
            File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    // The player: scenes built by name, frames, Invokes, and the screen printed as the names of
    // the active objects.
    public static class Player
    {
        public static readonly Dictionary<string, Action> scenes = new();
        public static readonly List<GameObject> objects = new();
        public static readonly List<MonoBehaviour> scripts = new();
        public static readonly List<(MonoBehaviour script, string method, double at)> invokes = new();
        public static double time;
        public static KeyCode key;
        public static string next;
        public static bool quit;

        public static void Load(string scene)
        {
            Console.WriteLine("scene " + scene);
            next = null;
            objects.Clear();
            scripts.Clear();
            invokes.Clear();
            scenes[scene]();
            // Only scripts whose objects are active at load get Awake and Start here, while Unity
            // calls them when an inactive object is first activated.
            Send("Awake");
            Send("Start");
        }

        public static void Frame(float dt)
        {
            time += Time.deltaTime = dt * Time.timeScale;
            Send("Update");
            key = KeyCode.None;
            foreach (var due in invokes.Where(i => i.at <= time).ToList())
            {
                invokes.Remove(due);
                Call(due.script, due.method);
            }
            if (next != null) Load(next);
        }

        static void Send(string message)
        {
            foreach (var script in scripts)
                if (script.gameObject.activeSelf) Call(script, message);
        }

        // Calls a script's method by name, private ones too; what it throws is printed, as Unity does.
        public static void Call(MonoBehaviour script, string method, params object[] args)
        {
            try { script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args); }
            catch (TargetInvocationException e) { Console.WriteLine("error: " + e.InnerException.Message); }
        }

        public static void PrintScreen() => Console.WriteLine("screen: " + string.Join(" ", objects.Where(o => o.activeSelf).Select(o =>
        {
            int degrees = (int)Math.Round(o.transform.eulerAngles.z) % 360;
            return degrees == 0 ? o.name : $"{o.name}@{degrees}";
        })));
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            Application.LoadLevel(sceneName);
            return new AsyncOperation();
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A plain field with no clamping, unlike Unity's Slider, which keeps value between its minimum
    /// and maximum.
    /// </summary>
    public class Slider : Component { public float value; }

    public class Button : Component { public bool interactable = true; }
}
