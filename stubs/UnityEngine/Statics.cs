// Stand-in for the Unity engine's static services: Screen, Cursor, Time, Input (the mouse), Debug,
// Application, SceneManager, coroutine waits and Unity Ads.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ScreenOrientation
    {
        LandscapeLeft
    }

    public static class Screen
    {
        public static int width { get { return 1500; } }

        public static int height { get { return 1000; } }

        public static bool fullScreen { get; set; } = true;

        public static ScreenOrientation orientation { get; set; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Time
    {
        internal static double now;

        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static bool pressed, wasPressed;

        public static Vector3 mousePosition { get; internal set; }

        /// <summary>True on the frame of the press.</summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && pressed && !wasPressed;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>Stand-in only: what OpenURL was given, in order.</summary>
        public static readonly List<string> openedURLs = new List<string>();

        public static void OpenURL(string url)
        {
            openedURLs.Add(url);
            Console.WriteLine("open " + url);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal System.Collections.IEnumerator routine;
        internal int readyFrame;
        internal double readyTime;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the frame all but the objects kept by DontDestroyOnLoad go, then the host builds the scene.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            if (!Engine.scenes.ContainsKey(sceneBuildIndex))
            {
                throw new ArgumentException("no scene is built at index " + sceneBuildIndex);
            }
            Engine.pendingScene = sceneBuildIndex;
        }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Unity Ads: ready once initialised with a game id; showing prints a line.</summary>
    public static class Advertisement
    {
        internal static string gameId;

        public static bool isSupported { get { return true; } }

        public static void Initialize(string id)
        {
            gameId = id;
        }

        public static bool IsReady()
        {
            return !string.IsNullOrEmpty(gameId);
        }

        public static void Show()
        {
            Console.WriteLine("unity ad " + gameId + " shown");
        }
    }
}
