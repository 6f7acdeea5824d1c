// Stand-in for the Unity engine, not the engine: input, time, log, application and scenes,
// static as Unity's are; the host sets what the engine would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        A,
        D,
        W,
        Space,
        UpArrow,
        RightArrow,
        LeftArrow,
        Mouse0,
    }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

        // Host: the keys held in the new frame; the last frame's are kept to compare with.
        public static void SetHeldKeys(IEnumerable<KeyCode> keys)
        {
            heldBefore = held;
            held = new HashSet<KeyCode>(keys);
        }

        public static void ResetInputAxes()
        {
            held = new HashSet<KeyCode>();
            heldBefore = new HashSet<KeyCode>();
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && heldBefore.Contains(key);
        /// <summary>
        /// Names are parsed against this enum only, so "up" or "left" throw here, while Unity
        /// accepts those key names.
        /// </summary>
        public static bool GetKey(string name) => GetKey(Enum.Parse<KeyCode>(name, true));
        public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));
        public static bool GetKeyUp(string name) => GetKeyUp(Enum.Parse<KeyCode>(name, true));
        public static bool GetMouseButtonDown(int button) => button == 0 && GetKeyDown(KeyCode.Mouse0);
    }

    public static class Time
    {
        public static float deltaTime;
        public static float fixedDeltaTime = 0.02f;
        public static int frameCount;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static int sceneCountInBuildSettings;
        public static int? loadedSceneIndex;

        /// <summary>
        /// Any index is recorded, even one outside sceneCountInBuildSettings, where Unity logs an
        /// error and loads nothing.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            loadedSceneIndex = sceneBuildIndex;
        }
    }
}
