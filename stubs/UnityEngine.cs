// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): not Unity, only the
// members the game calls. Objects and components, Awake/OnEnable on activation, Start before the
// first frame, frames on a simulated clock, Invoke, coroutines, in-memory PlayerPrefs and scenes by
// name. As the renderer's stand-in it prints what a player would see, each line after "[Unity]".
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Loader;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>The player's loop, driven by the host: each frame runs Start, due Invokes,
    /// callbacks queued for a later frame and coroutines, then moves the clock on.</summary>
    public static class UnityPlayer
    {
        public static float FrameTime = 1f / 30;
        internal static double now;
        internal static bool loading;
        static List<MonoBehaviour> toStart = new List<MonoBehaviour>();
        static List<(double at, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();
        static List<IEnumerator> routines = new List<IEnumerator>();
        static List<Action> later = new List<Action>();

        /// <summary>
        /// No Update, LateUpdate or FixedUpdate message is sent, unlike in Unity's frame.
        /// </summary>
        public static void Frame()
        {
            foreach (var b in Take(toStart))
                if (b.isActiveAndEnabled) Send(b, "Start");
            foreach (var i in invokes.Where(i => i.at <= now + 1e-6).ToList())
            {
                invokes.Remove(i);
                Send(i.target, i.method);
            }
            foreach (var a in Take(later)) Guard(a);
            // Each coroutine moves one step per frame whatever it yields, and only a WWW is waited
            // for; Unity honours WaitForSeconds, WaitForEndOfFrame and the like.
            foreach (var r in routines.ToList()) Step(r);
            now += FrameTime;
        }

        public static void Wait(float seconds)
        {
            double end = now + seconds;
            do Frame(); while (now < end - 1e-6);
        }

        /// <summary>Loads a scene's objects: each is activated (Awake, OnEnable) with nothing drawn until all are.</summary>
        public static void Load(params GameObject[] objects)
        {
            loading = true;
            foreach (var g in objects) g.SetActive(true);
            loading = false;
        }

        internal static void Later(Action action) => later.Add(action);

        internal static void Schedule(MonoBehaviour target, string method, float delay) => invokes.Add((now + delay, target, method));

        internal static void Cancel(MonoBehaviour target, string method) => invokes.RemoveAll(i => i.target == target && i.method == method);

        internal static void Start(IEnumerator routine)
        {
            routines.Add(routine);
            Step(routine);
        }

        internal static void Activate(Behaviour b, bool on)
        {
            if (b is not MonoBehaviour m) return;
            if (on)
            {
                if (!m.awoken) { m.awoken = true; Send(m, "Awake"); }
                if (!m.gameObject.activeSelf) return;
                Send(m, "OnEnable");
                if (!m.started) { m.started = true; toStart.Add(m); }
            }
            else Send(m, "OnDisable");
        }

        static void Step(IEnumerator routine)
        {
            Guard(() =>
            {
                (routine.Current as WWW)?.Finish();
                if (!routine.MoveNext()) routines.Remove(routine);
            }, () => routines.Remove(routine));
        }

        static void Send(object target, string method) =>
            Guard(() => target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(target, null));

        static void Guard(Action action, Action onError = null)
        {
            try { action(); }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException t ? t.InnerException : e;
                Console.WriteLine("[Unity] " + inner.GetType().Name + ": " + inner.Message + " " + inner.StackTrace?.Split('\n')[0].Trim());
                onError?.Invoke();
            }
        }

        static List<T> Take<T>(List<T> list)
        {
            var taken = list.ToList();
            list.Clear();
            return taken;
        }

        /// <summary>
        /// In a Unity iOS player, DllImport("__Internal") binds to code linked into the player
        /// itself; here that name loads libsocialshare.so from beside this assembly, and this
        /// handler resolves no other name.
        /// </summary>
        [ModuleInitializer]
        internal static void PointInternalAtShareSheet() =>
            AssemblyLoadContext.Default.ResolvingUnmanagedDll += (assembly, name) => name != "__Internal" ? IntPtr.Zero :
                NativeLibrary.Load(Path.Combine(Path.GetDirectoryName(typeof(UnityPlayer).Assembly.Location), "libsocialshare.so"));
    }

    public class Object
    {
        string objectName;
        internal bool destroyed;
        public virtual string name { get => objectName; set => objectName = value; }

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public static void Destroy(Object o)
        {
            // Destroy takes effect at once here; Unity destroys the object at the end of the
            // current frame.
            if (o is GameObject g) g.SetActive(false);
            if (o is not null) o.destroyed = true;
        }

        // Nothing is unloaded on a scene change in this stand-in: every object lives on.
        public static void DontDestroyOnLoad(Object target) { }
    }

    /// <summary>A scene's object: it starts inactive until the host, done wiring it, activates it.</summary>
    public sealed class GameObject : Object
    {
        static List<GameObject> all = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        /// <summary>
        /// Any string is accepted here; Unity throws when a tag is not defined in its tag manager.
        /// </summary>
        public string tag = "Untagged";
        /// <summary>
        /// A new GameObject stays inactive until SetActive(true), unlike in Unity, where it is
        /// active as soon as it is made.
        /// </summary>
        public bool activeSelf { get; private set; }
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (activeSelf && c is Behaviour b) UnityPlayer.Activate(b, true);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            if (!UnityPlayer.loading) Console.WriteLine("[Unity] " + name + (value ? " shown" : " hidden"));
            foreach (var b in components.OfType<Behaviour>().Where(b => b.enabled).ToList())
                if (activeSelf == value) UnityPlayer.Activate(b, value);
        }

        public static GameObject Find(string name) => all.FirstOrDefault(g => g && g.activeSelf && g.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(g => g && g.activeSelf && g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting enabled sends no OnEnable or OnDisable here, unlike Unity, which sends them.
        /// </summary>
        public virtual bool enabled { get; set; } = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeSelf;
    }

    public class Coroutine { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => UnityPlayer.Schedule(this, methodName, time);

        public void CancelInvoke(string methodName) => UnityPlayer.Cancel(this, methodName);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            UnityPlayer.Start(routine);
            return new Coroutine();
        }

        public static void print(object message) => Debug.Log(message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspectorAttribute : Attribute { }

    public class WaitForEndOfFrame { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float time => (float)UnityPlayer.now;
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 and writable; Unity's Screen reports the device's resolution.
        /// </summary>
        public static int width = 1280, height = 720;
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => Environment.MachineName;
        public static string deviceModel => RuntimeInformation.OSDescription;
        public static string deviceName => Environment.MachineName;
    }

    public static class Application
    {
        /// <summary>
        /// Loads at once and returns nothing; Unity's returns an AsyncOperation and loads over
        /// later frames.
        /// </summary>
        public static void LoadLevelAsync(string name) => SceneManager.LoadScene(name);
        public static void OpenURL(string url) => Console.WriteLine("[Unity] open URL " + url);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only, so every run starts empty; Unity saves PlayerPrefs to disk.
        /// </summary>
        static Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static float GetFloat(string key, float defaultValue = 0) => prefs.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
    }

    /// <summary>The Android plugin com.example.passmsg.MainActivity: each static call is printed;
    /// the device's answers come from DEVICE_PACKAGE, DEVICE_INSTALLED and DEVICE_NOTIFICATION.</summary>
    public class AndroidJavaClass
    {
        public AndroidJavaClass(string className) { }

        public void CallStatic(string methodName, params object[] args) => Print(methodName, args, null);

        public T CallStatic<T>(string methodName, params object[] args)
        {
            string answer = methodName switch
            {
                "getPackageID" => Environment.GetEnvironmentVariable("DEVICE_PACKAGE") ?? string.Empty,
                "isInstalled" => (Environment.GetEnvironmentVariable("DEVICE_INSTALLED") ?? string.Empty).Split(',').Contains(args[0]) ? "true" : "false",
                "getLocalNotifValues" => Environment.GetEnvironmentVariable("DEVICE_NOTIFICATION") ?? string.Empty,
                _ => null,
            };
            Print(methodName, args, answer);
            return (T)(object)answer;
        }

        static void Print(string methodName, object[] args, string answer)
        {
            var shown = args.Select(a => a is string s && s.Length > 120 ? s.Substring(0, 40) + "...(" + s.Length + " chars)" : a);
            Console.WriteLine("[Android] " + methodName + "(" + string.Join(", ", shown) + ")" + (answer == null ? "" : " -> " + answer));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    /// <summary>Scenes by name and build index, in the game's build order.</summary>
    public static class SceneManager
    {
        static string[] buildOrder = { "Loading", "Menu", "Level" };
        static int active;

        public static Scene GetActiveScene() => new Scene { name = buildOrder[active], buildIndex = active };

        public static void LoadScene(string sceneName)
        {
            int index = Array.IndexOf(buildOrder, sceneName);
            if (index < 0)
            {
                Console.WriteLine("[Unity] scene " + sceneName + " is not in the build");
                return;
            }
            // The switch is immediate and nothing is unloaded; Unity's LoadScene finishes on the
            // next frame and destroys the old scene's objects.
            active = index;
            Console.WriteLine("[Unity] scene " + sceneName + " loaded");
        }
    }
}
