// Stand-in for the Unity engine: time, input, logging, quitting, scene loading, and the player loop a host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => Engine.FrameTime;
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<string> buttons = new HashSet<string>();

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        public static bool GetButton(string buttonName)
        {
            return buttons.Contains(buttonName);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.QuitRequested = true;
        }
    }

    /// <summary>
    /// The host's side of the engine: it registers the scene builders, sets the pads' input and
    /// runs frames at a fixed step, calling Start and Update on the scripts as Unity's player loop does.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 60;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static string pendingScene;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static int framesSinceLoad;

        public static IReadOnlyList<GameObject> Objects => objects;
        public static string SceneName { get; private set; }
        public static bool QuitRequested { get; internal set; }

        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        public static void SetAxis(string name, float value)
        {
            Input.axes[name] = value;
        }

        public static void SetButton(string name, bool down)
        {
            if (down)
                Input.buttons.Add(name);
            else
                Input.buttons.Remove(name);
        }

        public static void ClearInput()
        {
            Input.axes.Clear();
            Input.buttons.Clear();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
                Frame();
        }

        public static void Frame()
        {
            framesSinceLoad++;
            Time.timeSinceLevelLoad = framesSinceLoad / 60f;
            StartScripts();
            foreach (var script in Scripts().Where(s => s.started).ToList())
            {
                if (script.gameObject.activeSelf)
                    Send(script, "Update");
            }
            EndFrame();
        }

        /// <summary>
        /// What happens at the end of a frame, or after an event such as a button press: a scene
        /// asked for is loaded, destroyed objects go, and new scripts get their Start.
        /// </summary>
        public static void EndFrame()
        {
            if (pendingScene != null)
            {
                SceneName = pendingScene;
                pendingScene = null;
                objects.RemoveAll(o => !o.keptOnLoad);
                framesSinceLoad = 0;
                Time.timeSinceLevelLoad = 0;
                scenes[SceneName]();
            }
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            StartScripts();
        }

        static void StartScripts()
        {
            foreach (var script in Scripts().Where(s => !s.started).ToList())
            {
                script.started = true;
                Send(script, "Start");
            }
        }

        // The scripts on the scene's active objects.
        public static IEnumerable<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>());
        }

        // The message is looked up on the script's class and then its bases, public or not.
        internal static void Send(MonoBehaviour script, string message)
        {
            var key = (script.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                for (var type = key.Item1; method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                        | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[key] = method;
            }
            method?.Invoke(script, null);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Like Unity, the scene is loaded at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }
    }
}
