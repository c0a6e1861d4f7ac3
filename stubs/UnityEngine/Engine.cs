// Stand-in for the Unity engine, not Unity's code: the frame loop that the host (the player or a
// test) drives, time, scene loading requests, saved preferences, keys and the log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static int frame;
        static Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

        // The keys the host holds down.
        public static HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        // Those held at the end of the last frame; a key held now and not then is pressed.
        internal static HashSet<KeyCode> lastHeldKeys = new HashSet<KeyCode>();

        // One frame: a requested scene load, the clock, new components' Awake, OnEnable and Start,
        // every Update, the coroutines, the bodies' movement and the keys held.
        public static void Step(float dt)
        {
            SceneManager.LoadPending();
            frame++;
            float scaled = dt * Time.timeScale;
            Time.now = Time.Round(Time.now + scaled);
            foreach (var b in Object.FindObjectsOfType<Behaviour>())
            {
                if (!b.awoken && b.gameObject.activeInHierarchy && !b.destroyed)
                {
                    b.awoken = true;
                    b.Send("Awake");
                    if (b.isActiveAndEnabled)
                    {
                        b.Send("OnEnable");
                    }
                }
            }
            foreach (var b in Object.FindObjectsOfType<Behaviour>())
            {
                if (b.awoken && !b.started && b.isActiveAndEnabled)
                {
                    b.started = true;
                    b.Send("Start");
                }
            }
            foreach (var b in Object.FindObjectsOfType<Behaviour>())
            {
                if (b.started && b.isActiveAndEnabled)
                {
                    b.Send("Update");
                }
            }
            coroutines.RemoveAll(c => !c.owner);
            foreach (var c in coroutines.ToArray())
            {
                if (c.owner && c.ready && !c.MoveNext())
                {
                    coroutines.Remove(c);
                }
            }
            foreach (var body in Object.FindObjectsOfType<Rigidbody>())
            {
                body.transform.position = body.transform.position + body.velocity * scaled;
            }
            lastHeldKeys = new HashSet<KeyCode>(heldKeys);
        }

        // The script's parameterless method of that name, public or private, in it or a base class.
        internal static MethodInfo Message(Type type, string name)
        {
            MethodInfo m;
            string key = type.FullName + "." + name;
            if (!messages.TryGetValue(key, out m))
            {
                for (var t = type; m == null && t != null; t = t.BaseType)
                {
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[key] = m;
            }
            return m;
        }

        // A script's exception is logged and the frame goes on, as in the engine.
        public static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.Log(e is TargetInvocationException ? e.InnerException : e);
            }
        }
    }

    public static class Time
    {
        // The clock keeps microseconds, so that frames of a tenth of a second add up exactly.
        internal static double now;
        public static float timeScale = 1;

        public static float time
        {
            get { return (float)now; }
        }

        internal static double Round(double seconds)
        {
            return Math.Round(seconds, 6);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        // Raised by Quit; the host ends there.
        public static event Action quitting;

        public static int loadedLevel
        {
            get { return SceneManager.loaded; }
        }

        public static string loadedLevelName
        {
            get { return SceneManager.buildList[SceneManager.loaded]; }
        }

        // The load happens at the start of the next frame.
        public static void LoadLevel(string name)
        {
            LoadLevel(Array.IndexOf(SceneManager.buildList, name));
        }

        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= SceneManager.buildList.Length)
            {
                Debug.Log("Scene " + index + " is not in the build list");
                return;
            }
            SceneManager.pending = index;
        }

        // There is no browser: the address is written out.
        public static void OpenURL(string url)
        {
            Console.WriteLine(url);
        }

        public static void Quit()
        {
            if (quitting != null)
            {
                quitting();
            }
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            object v;
            return values.TryGetValue(key, out v) && v is int ? (int)v : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            object v;
            return values.TryGetValue(key, out v) && v is string ? (string)v : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        // Kept in memory for the run.
        public static void Save()
        {
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Engine.heldKeys.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.heldKeys.Contains(key) && !Engine.lastHeldKeys.Contains(key);
        }
    }

    public static class Debug
    {
        // The log goes to stderr, not to the screen.
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
