// Stand-in for the Unity engine, which no registry serves. It holds only the engine members that
// the scripts in src/ call, plus Engine, through which a host lists the scenes, runs frames on a
// clock it steps, presses a key and sees that Quit was asked. What a person would see is printed,
// one line each with the clock's time and the object's name; no video is fetched or decoded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the stand-in: the scenes in build order, the clock and the frames.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// Scene n is built afresh by scenes[n] each time it is loaded.
        /// </summary>
        public static Func<MonoBehaviour[]>[] scenes;
        public static TextWriter output = Console.Out;
        /// <summary>
        /// Seconds of show time since the host started the clock.
        /// </summary>
        public static double time;
        public static bool quitAsked;

        internal static int? sceneToLoad;
        private static MonoBehaviour[] behaviours = new MonoBehaviour[0];
        private static readonly Dictionary<IEnumerator, double> routines = new Dictionary<IEnumerator, double>();
        private static bool keyPressed;

        /// <summary>
        /// Holds a key down for the next frame.
        /// </summary>
        public static void PressKey()
        {
            keyPressed = true;
        }

        public static T Find<T>() where T : MonoBehaviour
        {
            return Array.Find(behaviours, behaviour => behaviour is T) as T;
        }

        /// <summary>
        /// Moves the clock towards until by at most 0.1s, stopping where a coroutine is due, then runs
        /// one frame: every Update, the coroutines that are due, and a scene load asked for in it.
        /// </summary>
        public static void Frame(double until)
        {
            double next = time + 0.1;
            foreach (double wake in routines.Values)
            {
                next = Math.Min(next, wake);
            }
            time = Math.Max(time, Math.Min(next, until));

            Input.anyKeyDown = keyPressed;
            keyPressed = false;
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Call(behaviour, "Update");
            }
            foreach (KeyValuePair<IEnumerator, double> routine in new List<KeyValuePair<IEnumerator, double>>(routines))
            {
                if (routine.Value <= time)
                {
                    Resume(routine.Key);
                }
            }
            Input.anyKeyDown = false;

            if (sceneToLoad != null)
            {
                Load(sceneToLoad.Value);
            }
        }

        /// <summary>
        /// Drops the running scene and its coroutines, builds scene n, then wakes every behaviour
        /// before any starts. Static fields stay.
        /// </summary>
        private static void Load(int n)
        {
            sceneToLoad = null;
            routines.Clear();
            behaviours = scenes[n]();
            Log("scene", n + " loaded");
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Call(behaviour, "Awake");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Call(behaviour, "Start");
            }
        }

        /// <summary>
        /// Runs a script's own Awake, Start or Update, found by name as Unity finds it.
        /// </summary>
        private static void Call(MonoBehaviour behaviour, string method)
        {
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
        }

        /// <summary>
        /// Runs a coroutine to its next yield; a WaitForSeconds makes it due that much later.
        /// </summary>
        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines[routine] = time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f);
            }
            else
            {
                routines.Remove(routine);
            }
        }

        internal static void Log(string name, string what)
        {
            string stamp = "[" + time.ToString("F2", CultureInfo.InvariantCulture).PadLeft(8) + "] " + name + ": ";
            output.WriteLine(stamp + what.Replace("\n", "\n" + new string(' ', stamp.Length)));
        }
    }

    public class Object
    {
        public string name;
    }

    public class MonoBehaviour
    {
        /// <summary>
        /// Runs the routine to its first yield at once.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(routine);
        }
    }

    public class GameObject : Object
    {
        public void SetActive(bool value)
        {
            Engine.Log(name, value ? "shown" : "hidden");
        }
    }

    public class Canvas : Object
    {
        public bool enabled
        {
            set { Engine.Log(name, value ? "shown" : "hidden"); }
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

    public static class Input
    {
        /// <summary>
        /// True for the one frame after the host's Engine.PressKey, when the key goes down.
        /// </summary>
        public static bool anyKeyDown { get; internal set; }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quitAsked = true;
            Engine.Log("application", "quit");
        }
    }

    public static class Screen
    {
        private static bool full;

        public static bool fullScreen
        {
            get { return full; }
            set
            {
                full = value;
                Engine.Log("screen", value ? "full screen on" : "full screen off");
            }
        }
    }

    public static class Random
    {
        /// <summary>
        /// A real random draw; max is exclusive.
        /// </summary>
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Object
    {
        private string shown;

        public string text
        {
            get { return shown; }
            set
            {
                shown = value;
                Engine.Log(name, "reads " + value);
            }
        }
    }

    public class Button : Object
    {
    }
}

namespace UnityEngine.Video
{
    /// <summary>
    /// Prints what it would prepare or play; fetches nothing.
    /// </summary>
    public class VideoPlayer : Object
    {
        public string url;
        public double time;

        public void Prepare()
        {
            Engine.Log(name, "prepares " + url);
        }

        public void Play()
        {
            Engine.Log(name, "plays " + url);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene is loaded at the end of the frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.sceneToLoad = sceneBuildIndex;
        }
    }
}
