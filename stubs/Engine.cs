// Stand-in for the Unity engine's own loop: scene loading, frames and key presses. The console
// player drives it and builds each scene's objects through BuildScene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Builds the objects of the scene whose name it is handed, as the scene file would.
        /// </summary>
        public static Action<string> BuildScene;
        public static string sceneName;
        public static bool quitting;
        internal static string pendingScene;
        /// <summary>
        /// The loaded scene's objects, in the order they were made.
        /// </summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool ScenePending
        {
            get { return pendingScene != null; }
        }

        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        /// <summary>
        /// One frame: a scene asked for in the frame before loads, then each active behaviour runs
        /// Start once and Update every frame.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            if (pendingScene != null)
            {
                sceneName = pendingScene;
                pendingScene = null;
                objects.Clear();
                BuildScene(sceneName);
            }
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started && b.gameObject.activeInHierarchy))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.started && b.gameObject.activeInHierarchy))
            {
                Call(behaviour, "Update");
            }
            keysDown.Clear();
        }

        private static void Call(MonoBehaviour behaviour, string method)
        {
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(behaviour, null);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene loads at the start of the next frame; BuildScene compares names without case.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }
    }
}
