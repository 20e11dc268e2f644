// A plain stand-in for the game engine's frame loop and services: only the members that the scripts
// call, plus Engine, the surface that the example host and the tests drive it with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> reports = new List<string>();
        public static string scene;
        public static bool quit;
        internal static float time;
        internal static string next;
        internal static (float x, float y)? tap;
        internal static KeyCode? key;
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float wake)> waiting = new List<(MonoBehaviour, IEnumerator, float)>();

        public static void Report(string line)
        {
            Console.WriteLine(line);
            reports.Add(line);
        }

        // A tap in screen pixels, or a key, lands in the next frame.
        public static void Tap(float x, float y) => tap = (x, y);
        public static void Press(KeyCode k) => key = k;

        public static void Frame()
        {
            // Awake runs on the first frame after a component is added, unlike Unity, which calls
            // it as the component is added to an active object.
            Each(b => !b.awoken, b => b.awoken = true, "Awake");
            Each(b => !b.started, b => b.started = true, "Start");
            Each(b => b.started, b => { }, "Update");
            foreach (var w in waiting.ToList())
                if (!w.owner)
                    waiting.Remove(w);
                else if (time >= w.wake)
                {
                    waiting.Remove(w);
                    Resume(w.owner, w.routine);
                }
            GUI.drawn.Clear();
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
            Each(b => b.started, b => { }, "OnGUI");
            tap = null;
            key = null;
            time += Time.deltaTime;
            if (next != null)
                Load(next);
        }

        static void Each(Func<MonoBehaviour, bool> due, Action<MonoBehaviour> mark, string message)
        {
            foreach (var b in objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
                if (b && b.gameObject.activeInHierarchy && due(b))
                {
                    mark(b);
                    Call(b, message);
                }
        }

        internal static bool Call(MonoBehaviour b, string message)
        {
            var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
            return method != null;
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        // Every object not kept by DontDestroyOnLoad goes, then the registered scene is built.
        static void Load(string name)
        {
            next = null;
            if (!scenes.TryGetValue(name, out var build))
            {
                Report("Level '" + name + "' couldn't be loaded");
                return;
            }
            foreach (var g in objects.Where(g => !g.kept).ToList())
                Object.Destroy(g);
            scene = name;
            build();
        }

        public static void Reset()
        {
            objects.ToList().ForEach(Object.Destroy);
            waiting.Clear();
            reports.Clear();
            GUI.drawn.Clear();
            scene = next = null;
            quit = false;
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.next = name;

        /// <summary>
        /// OpenURL only reports the address here; Unity opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url) => Engine.Report("OpenURL " + url);

        /// <summary>
        /// Quit only reports and raises Engine.quit here, which stops the host's loop; Unity ends
        /// the player.
        /// </summary>
        public static void Quit()
        {
            Engine.Report("Quit");
            Engine.quit = true;
        }
    }

    public static class Time
    {
        /// <summary>
        /// deltaTime is a fixed 0.02 seconds here, unlike Unity, where it is the measured length of
        /// the last frame.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public enum KeyCode { Escape }

    public struct Touch { }

    public static class Input
    {
        public static bool multiTouchEnabled;
        /// <summary>
        /// touches is always empty here, unlike Unity, which lists the current touches.
        /// </summary>
        public static Touch[] touches => new Touch[0];
        public static bool GetKeyDown(KeyCode k) => Engine.key == k;
    }

    public static class Screen
    {
        /// <summary>
        /// width and height are settable fields here, while Unity's Screen gives them read-only
        /// from the display.
        /// </summary>
        public static int width = 1024;
        public static int height = 768;
    }

    public enum AndroidActivityIndicatorStyle { Large }

    public static class Handheld
    {
        static AndroidActivityIndicatorStyle style;
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle s) => style = s;
        public static void StartActivityIndicator() => Engine.Report("ActivityIndicator " + style);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Report(message?.ToString());
    }

    // Kept in a plain text file in the working folder, one key and value a line.
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadLines(FileName).Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out var v) ? v : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(FileName, values.Select(p => p.Key + " " + p.Value));
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, int>();
            File.Delete(FileName);
        }
    }
}
