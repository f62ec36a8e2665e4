// Stand-in for the Unity player itself (not a Unity API): the steps a host program takes in Unity's place.
// Start runs the [RuntimeInitializeOnLoadMethod] methods as the player does at start; Update is one frame
// (coroutines step, OnGUI is sent); Restart is a page reload (the scene is emptied, PlayerPrefs stay);
// Reset also empties PlayerPrefs and the opened URLs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class UnityHost
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private static Assembly[] playerAssemblies = new Assembly[0];

        /// <summary>The page the player runs in (Application.absoluteURL).</summary>
        public static string AbsoluteUrl { get; set; } = "";

        public static RuntimePlatform Platform { get; set; } = RuntimePlatform.WebGLPlayer;

        /// <summary>Every URL passed to Application.OpenURL, oldest first.</summary>
        public static List<string> OpenedUrls { get; } = new List<string>();

        public static List<string> ResourceFolders { get; } = new List<string> { Path.Combine(AppContext.BaseDirectory, "Resources") };

        /// <summary>Runs the [RuntimeInitializeOnLoadMethod] methods of the given assemblies in Unity's order.</summary>
        public static void Start(params Assembly[] assemblies)
        {
            playerAssemblies = assemblies;
            var methods = assemblies.SelectMany(a => a.GetTypes())
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Select(m => new { m, a = m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>() })
                .Where(x => x.a != null)
                .OrderBy(x => LoadOrder(x.a.loadType));
            foreach (var x in methods)
            {
                try
                {
                    x.m.Invoke(null, null);
                }
                catch (TargetInvocationException e)
                {
                    // As in Unity, a failing start-up method is logged and the player goes on.
                    Debug.LogException(e.InnerException);
                }
            }
        }

        /// <summary>A page reload at the given URL: the scene and its coroutines go, PlayerPrefs stay, the player starts again.</summary>
        public static void Restart(string absoluteUrl)
        {
            ClearScene();
            AbsoluteUrl = absoluteUrl;
            Start(playerAssemblies);
        }

        /// <summary>A fresh install: the scene, PlayerPrefs and the opened URLs are emptied.</summary>
        public static void Reset()
        {
            ClearScene();
            PlayerPrefs.DeleteAll();
            OpenedUrls.Clear();
        }

        /// <summary>One frame.</summary>
        public static void Update()
        {
            var now = (float)clock.Elapsed.TotalSeconds;
            Time.deltaTime = Math.Min(now - lastFrame, 0.1f);
            lastFrame = now;
            foreach (var coroutine in coroutines.ToArray()) coroutine.Step();
            coroutines.RemoveAll(c => c.Done);
            foreach (var go in scene.ToArray())
            {
                foreach (var component in go.components.ToArray())
                {
                    component.GetType().GetMethod("OnGUI", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                        ?.Invoke(component, null);
                }
            }
        }

        /// <summary>Runs frames until the condition holds or the timeout passes; returns the condition.</summary>
        public static bool RunUntil(Func<bool> condition, int timeoutMs = 10000)
        {
            var until = clock.ElapsedMilliseconds + timeoutMs;
            while (!condition())
            {
                if (clock.ElapsedMilliseconds > until) return false;
                Update();
                Thread.Sleep(1);
            }
            return true;
        }

        private static float lastFrame;

        private static void ClearScene()
        {
            foreach (var go in scene.ToArray()) Object.Destroy(go);
            coroutines.Clear();
        }

        private static int LoadOrder(RuntimeInitializeLoadType type)
        {
            switch (type)
            {
                case RuntimeInitializeLoadType.SubsystemRegistration: return 0;
                case RuntimeInitializeLoadType.AfterAssembliesLoaded: return 1;
                case RuntimeInitializeLoadType.BeforeSplashScreen: return 2;
                case RuntimeInitializeLoadType.BeforeSceneLoad: return 3;
                default: return 4;
            }
        }
    }
}
