// Stand-in for the engine's player loop and runtime services (Application, Time, Screen, Input,
// PlayerPrefs, Resources, Debug, ...): a scene is the set of objects that a setup registered by
// the host builds; a frame runs Awake, Start, Update and OnGUI on the scripts, as the engine does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Engine
    {
        public const float step = 0.02f;
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static List<GameObject> objects = new List<GameObject>();
        public static List<string> log = new List<string>();
        public static string scene = "", pendingLoad;
        public static bool quit, loading;

        public static IEnumerable<GameObject> roots { get { return objects.Where(o => o.transform.parent == null); } }

        // Replaces the scene with the one the setup of that name builds; a missing name leaves it.
        public static bool Load(string name)
        {
            if (!scenes.ContainsKey(name)) { Debug.Log("Scene '" + name + "' couldn't be loaded: no setup of that name"); return false; }
            objects.Clear();
            scene = name;
            loading = true;
            try { scenes[name](); }
            finally { loading = false; }
            foreach (GameObject o in roots.ToList()) o.AwakeAll();
            return true;
        }

        /// <summary>
        /// Only Start, Update and OnGUI are called here, with OnGUI once per frame; Unity also
        /// calls FixedUpdate and LateUpdate, and calls OnGUI once per GUI event, often several
        /// times a frame.
        /// </summary>
        public static void Frame()
        {
            // Each frame counts as exactly 0.02 s scaled by timeScale here, while Unity measures
            // the real time since the last frame.
            Time.deltaTime = step * Time.timeScale;
            // Components that a Start adds are started in the same frame.
            List<Behaviour> fresh;
            while ((fresh = Live().Where(b => !b.started && Running(b)).ToList()).Count > 0)
                foreach (Behaviour b in fresh)
                {
                    if (!Running(b)) continue;
                    b.started = true;
                    Call(b, "Start", null);
                }
            foreach (Behaviour b in Live().Where(b => b.started)) if (Running(b)) Call(b, "Update", null);
            GUI.drawn.Clear();
            foreach (Behaviour b in Live()) if (Running(b)) { GUI.Begin(); Call(b, "OnGUI", null); }
            GUI.tap = null;
            Input.touches.Clear();
            Input.keys.Clear();
            if (pendingLoad != null) { string next = pendingLoad; pendingLoad = null; Load(next); }
        }

        static List<Behaviour> Live()
        {
            return objects.ToList().SelectMany(o => o.components.OfType<Behaviour>().ToList()).ToList();
        }
        static bool Running(Behaviour b)
        {
            return b.enabled && objects.Contains(b.gameObject) && b.gameObject.activeInHierarchy && b.gameObject.components.Contains(b);
        }

        internal static void Awake(Component c)
        {
            if (c.awoken) return;
            c.awoken = true;
            Call(c, "Awake", null);
        }

        // Calls a message by name, public or private, logging what the script throws.
        public static void Call(Component c, string message, object value)
        {
            MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (m == null) return;
            try { m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value }); }
            catch (TargetInvocationException e)
            {
                Exception x = e.InnerException;
                string where = x.StackTrace.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Contains(".cs:"));
                Debug.Log(x.GetType().Name + ": " + x.Message + " " + (where ?? "in " + c.GetType().Name + "." + message));
            }
        }
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static string loadedLevelName { get { return Engine.scene; } }
        /// <summary>
        /// Always LinuxPlayer here, while Unity reports the platform the player actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static void LoadLevel(string name) { Engine.pendingLoad = name; }
        public static void Quit() { Engine.quit = true; }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public static class Screen
    {
        /// <summary>
        /// Plain writable fields with a fixed size here; in Unity width and height are read-only
        /// and give the real window size.
        /// </summary>
        public static int width = 1366, height = 730, sleepTimeout;
    }

    public enum TouchPhase { Began, Ended }
    public enum KeyCode { C }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        // This frame's touches (origin bottom-left) and keys pressed.
        public static List<Touch> touches = new List<Touch>();
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();
        static string path;
        // Where the values are kept between runs; null keeps them in memory only.
        public static string file
        {
            set
            {
                path = value;
                values.Clear();
                if (path != null && File.Exists(path))
                    foreach (string line in File.ReadAllLines(path)) values[line.Split('=')[0]] = int.Parse(line.Split('=')[1]);
            }
        }
        public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
        public static void SetInt(string key, int value)
        {
            values[key] = value;
            if (path != null) File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Resources
    {
        class Prefab
        {
            public string name { get; set; }
            public string[] components { get; set; }
            public Prefab[] children { get; set; }
        }

        static Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static string folder = FindFolder();

        static string FindFolder()
        {
            for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "Resources"))) return Path.Combine(d.FullName, "Resources");
            return "Resources";
        }

        public static Object Load(string path) { return Load(path, typeof(GameObject)); }
        public static Object Load(string path, Type type)
        {
            Object asset;
            if (loaded.TryGetValue(path, out asset)) return asset;
            string dir = Path.Combine(folder, Path.GetDirectoryName(path));
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            if (type == typeof(Font)) asset = new Font { name = Path.GetFileName(path) };
            else
            {
                Engine.loading = true;
                GameObject go = Build(JsonSerializer.Deserialize<Prefab>(File.ReadAllText(file)), null);
                Engine.loading = false;
                foreach (Transform t in go.GetComponentsInChildren<Transform>(true)) Engine.objects.Remove(t.gameObject);
                asset = go;
            }
            return loaded[path] = asset;
        }

        static GameObject Build(Prefab p, Transform parent)
        {
            GameObject go = new GameObject(p.name);
            go.transform.parent = parent;
            foreach (string c in p.components ?? new string[0])
                go.AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(c) ?? a.GetType("UnityEngine." + c)).First(t => t != null));
            foreach (Prefab child in p.children ?? new Prefab[0]) Build(child, go.transform);
            return go;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.log.Add(message == null ? "Null" : message.ToString()); }
    }

    public static class LayerMask
    {
        // No user layers are defined here, so only the built-in one is known.
        public static int NameToLayer(string layerName) { return layerName == "Default" ? 0 : -1; }
    }

    public static class QualitySettings
    {
        /// <summary>
        /// Does nothing here, while Unity switches to the quality level of that index.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { }
    }
}
