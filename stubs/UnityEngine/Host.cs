// A stand-in for the Unity engine (not Unity's code): the player loop, levels, input, GUI and the other
// static services that the scripts in src/ call. Host is not Unity API: it is what a host (example/,
// tests/) uses to drive the loop. See shared/unity-standin.md and the README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static Dictionary<int, Action> levels = new Dictionary<int, Action>();
        public static List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        internal static List<Routine> routines = new List<Routine>();
        static double time;
        static int frame;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double at;
            public int frame;
        }

        // Calls a message by name, even a private one, unless its object is destroyed or inactive.
        internal static void Send(MonoBehaviour b, string message, object arg = null)
        {
            MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || b.destroyed || !b.gameObject.activeInHierarchy)
                return;
            try
            {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        internal static void Wake(MonoBehaviour b)
        {
            b.awoken = true;
            Send(b, "Awake");
        }

        // Runs the routine to its next yield: null waits a frame, WaitForSeconds that much game time.
        internal static void Resume(Routine r)
        {
            routines.Remove(r);
            if (!r.steps.MoveNext())
                return;
            WaitForSeconds wait = r.steps.Current as WaitForSeconds;
            r.at = time + (wait == null ? 0 : wait.seconds);
            r.frame = frame;
            routines.Add(r);
        }

        internal static List<T> Active<T>(IEnumerable<GameObject> within)
        {
            return within.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToList();
        }

        public static void Frame(float step = 1 / 60f)
        {
            frame++;
            time += step;
            Time.deltaTime = step;
            foreach (MonoBehaviour b in Active<MonoBehaviour>(objects))
                if (!b.awoken)
                    Wake(b);
            foreach (MonoBehaviour b in Active<MonoBehaviour>(objects).Where(b => b.enabled && !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in Active<MonoBehaviour>(objects).Where(b => b.enabled && b.started))
                Send(b, "Update");
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
                    routines.Remove(r);
                else if (r.frame < frame && time >= r.at - 1e-4)
                    Resume(r);
            }
            foreach (Animator a in Active<Animator>(objects))
                a.time += step * a.speed;
            GUI.drawn.Clear();
            foreach (MonoBehaviour b in Active<MonoBehaviour>(objects).Where(b => b.enabled && b.started))
                Send(b, "OnGUI");
            Input.released.Clear();
            Input.clicked = false;
        }

        public static void Run(float seconds, float step = 1 / 60f)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++)
                Frame(step);
        }

        // Both sides get OnTriggerEnter (or OnTriggerExit), only while both colliders are on.
        public static void Touch(GameObject a, GameObject b, bool enter = true)
        {
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            if (ca == null || cb == null || !ca.enabled || !cb.enabled || !a.activeInHierarchy || !b.activeInHierarchy)
                return;
            string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
            foreach (MonoBehaviour s in Active<MonoBehaviour>(new[] { a }))
                Send(s, message, cb);
            foreach (MonoBehaviour s in Active<MonoBehaviour>(new[] { b }))
                Send(s, message, ca);
        }
    }

    public static class Application
    {
        public static int loadedLevel;

        public static void LoadLevel(int index)
        {
            foreach (GameObject o in Host.objects.Where(o => o.transform.parent == null && !o.kept).ToList())
                Object.Destroy(o);
            Host.levels[index]();
            loadedLevel = index;
            foreach (MonoBehaviour b in Host.Active<MonoBehaviour>(Host.objects))
                Host.Send(b, "OnLevelWasLoaded", index);
        }

        public static void Quit()
        {
            Host.quit = true;
        }
    }

    public enum KeyCode { Alpha1 = 49, Alpha2, Alpha3, Alpha4 }

    public static class Input
    {
        public static HashSet<KeyCode> released = new HashSet<KeyCode>();
        public static bool clicked;

        public static bool GetKeyUp(KeyCode key)
        {
            return released.Contains(key);
        }

        /// <summary>
        /// Only button 0 can read as pressed in this stub; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && clicked;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Screen
    {
        /// <summary>
        /// This stub gives a fixed 1920 by 1080, where Unity gives the real window size.
        /// </summary>
        public static int width = 1920, height = 1080;
    }

    public static class GUI
    {
        public static List<(Rect rect, Texture texture)> drawn = new List<(Rect, Texture)>();

        /// <summary>
        /// This stub only records the call for a host to read and draws nothing, whereas Unity
        /// draws the texture.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image)
        {
            drawn.Add((position, image));
        }
    }

    public static class Resources
    {
        // The file at Resources/<path>.* beside the build's output, as a Texture named after it.
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string folder = Path.GetDirectoryName(file);
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, Path.GetFileName(file) + ".*").Length == 0)
                return null;
            return new Texture { name = Path.GetFileName(file) };
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and are lost on exit, unlike Unity, which keeps them between
        /// runs.
        /// </summary>
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            return values.GetValueOrDefault(key);
        }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.WriteLine(message);
        }
    }
}
