// Stand-in for Unity's Application, RuntimePlatform, Debug and Time: the page URL, the platform and the URLs opened
// are those UnityHost sets and records; Debug writes to the console.
using System;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        LinuxPlayer = 13,
        WebGLPlayer = 17
    }

    public static class Application
    {
        public static string absoluteURL => UnityHost.AbsoluteUrl;

        public static RuntimePlatform platform => UnityHost.Platform;

        public static void OpenURL(string url)
        {
            UnityHost.OpenedUrls.Add(url);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);

        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }
}
