// Stand-in for the Unity engine: each call prints what the engine would do.
using System;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public static class Application
    {
        public static bool QuitAsked;

        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);

        public static void Quit()
        {
            QuitAsked = true;
            Console.WriteLine("Quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("Log: " + message);
    }
}

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string Requested;

        /// <summary>
        /// Unity loads the scene; this stub only stores the name and prints it.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Requested = sceneName;
            Console.WriteLine("Scene: " + sceneName);
        }
    }
}
