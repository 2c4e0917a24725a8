// Stands in for the Unity engine, which can't be had here: the scene, the frame step that runs
// the scripts, contacts, input set by the host program, GUI calls kept as lines, PlayerPrefs,
// and the static classes that the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        // The scenes that the host program builds, by the names that LoadLevel asks for.
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static List<GameObject> objects = new List<GameObject>();
        public static string scene;
        public static bool quit;
        // What the GUI calls of the last frame drew.
        public static readonly List<string> gui = new List<string>();
        // Input for the next frame, set by the host program.
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector2? click;
        public static Touch[] touches = new Touch[0];
        internal static string next;
        internal static readonly Dictionary<GameObject, float> dying = new Dictionary<GameObject, float>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        // Starts the game at its first scene, with the PlayerPrefs that were saved before.
        public static void Start(string first)
        {
            PlayerPrefs.Load();
            Time.timeScale = 1;
            quit = false;
            next = null;
            Load(first);
        }

        static void Load(string name)
        {
            Console.WriteLine("scene " + name);
            objects = new List<GameObject>();
            dying.Clear();
            touching.Clear();
            scene = name;
            scenes[name]();
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        // One frame of 1/60 s.
        public static void Step()
        {
            Time.deltaTime = Time.timeScale / 60;
            foreach (MonoBehaviour script in Scripts())
                if (script.gameObject.activeInHierarchy)
                {
                    if (!script.started) { script.started = true; script.Send("Start"); }
                    script.Send("Update");
                }
            Contacts();
            gui.Clear();
            foreach (MonoBehaviour script in Scripts())
                if (script.gameObject.activeInHierarchy) script.Send("OnGUI");
            foreach (GameObject gameObject in dying.Keys.ToList())
                if ((dying[gameObject] -= Time.deltaTime) <= 0) { dying.Remove(gameObject); Remove(gameObject); }
            keys.Clear();
            click = null;
            touches = new Touch[0];
            if (next != null) { string name = next; next = null; Load(name); }
        }

        public static void Run(float seconds)
        {
            for (int frame = 0; frame < seconds * 60 && !quit; frame++) Step();
        }

        static void Remove(GameObject gameObject)
        {
            objects.Remove(gameObject);
            foreach (Transform child in gameObject.transform.children) Remove(child.gameObject);
        }

        static bool Live(Collider collider) => collider.enabled && collider.gameObject.activeInHierarchy;

        // A body's collider that starts to overlap another sends one message to the scripts of both.
        static void Contacts()
        {
            List<Collider> colliders = objects.SelectMany(o => o.components.OfType<Collider>()).ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (Collider a in colliders)
                if (a.GetComponent<Rigidbody>() != null)
                    foreach (Collider b in colliders)
                        if (b.gameObject != a.gameObject && Live(a) && Live(b) && !now.Contains((b, a)) && Overlap(a, b))
                        {
                            now.Add((a, b));
                            if (touching.Contains((a, b)) || touching.Contains((b, a))) continue;
                            if (a.isTrigger || b.isTrigger) { Tell(a, "OnTriggerEnter", b); Tell(b, "OnTriggerEnter", a); }
                            else { Tell(a, "OnCollisionEnter", new Collision()); Tell(b, "OnCollisionEnter", new Collision()); }
                        }
            touching = now;
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 d = a.transform.position + a.Center - b.transform.position - b.Center, reach = (a.Size + b.Size) * 0.5f;
            return Math.Abs(d.x) < reach.x && Math.Abs(d.y) < reach.y && Math.Abs(d.z) < reach.z;
        }

        static void Tell(Collider collider, string message, object argument)
        {
            foreach (MonoBehaviour script in collider.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (collider.gameObject.activeInHierarchy) script.Send(message, argument);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int width = 450;
        public static int height = 750;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.next = name;
        public static void Quit() => Engine.quit = true;

        // No web page hosts the game here, so the call is printed.
        public static void ExternalCall(string functionName, params object[] args) =>
            Console.WriteLine($"ExternalCall {functionName}({string.Join(", ", args)})");
    }

    public static class PlayerPrefs
    {
        // The file that Save writes and the start reads: a setting, by default in the working folder.
        public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
        static Dictionary<string, int> values = new Dictionary<string, int>();

        internal static void Load()
        {
            values = new Dictionary<string, int>();
            if (File.Exists(path))
                foreach (string[] pair in File.ReadAllLines(path).Select(line => line.Split('=')))
                    values[pair[0]] = int.Parse(pair[1]);
        }

        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void Save() => File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
    }

    // A key pressed by the host program is down, and held, for the next frame only.
    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
        public static bool anyKey => Engine.keys.Count > 0 || Engine.click != null;
        public static Touch[] touches => Engine.touches;
        public static int touchCount => Engine.touches.Length;
        public static Touch GetTouch(int index) => Engine.touches[index];
    }

    public enum KeyCode { A, D, S, W, LeftArrow, RightArrow, UpArrow, DownArrow }

    public enum TouchPhase { Moved }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    // Each call is kept as a line: the call, where, the style's or texture's name and the text.
    public static class GUI
    {
        static void Show(string call, Rect position, string name, string text) =>
            Engine.gui.Add($"{call} {position} {name}" + (string.IsNullOrEmpty(text) ? "" : $" \"{text}\""));

        // True when the frame's click falls inside; the first such button takes the click.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Show("Button", position, style.name, text);
            if (!(Engine.click is Vector2 point) || !position.Contains(point)) return false;
            Engine.click = null;
            return true;
        }

        public static void DrawTexture(Rect position, Texture2D image) => Show("DrawTexture", position, image.name, null);
        public static void Label(Rect position, string text, GUIStyle style) => Show("Label", position, style.name, text);
        public static string TextArea(Rect position, string text, GUIStyle style) => TextArea(position, text, -1, style);

        public static string TextArea(Rect position, string text, int maxLength, GUIStyle style)
        {
            if (maxLength >= 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
            Show("TextArea", position, style.name, text);
            return text;
        }
    }
}
