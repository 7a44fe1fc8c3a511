// A stand-in for the Unity engine, headless: its loop, with the game's own clock, the build list
// and prefabs that the host gives, scene loading, Resources and the message dispatch.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the engine: the host fills the build list and the prefabs, ends the
    /// frames and lets game time pass.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// Seconds of game time; it moves only in Wait.
        /// </summary>
        internal static float time;
        public static bool running = true;
        public static string scene;
        public static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>
        /// The current scene's objects, in the order they were made.
        /// </summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static int sceneToLoad = -1;
        static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
        static readonly List<Timer> timers = new List<Timer>();

        class Timer
        {
            public float at;
            public Object owner;
            public string name;
            public Action run;
        }

        /// <summary>
        /// A prefab, named after the last part of its path, that Resources serves under that path.
        /// </summary>
        public static void AddPrefab(string path, params Type[] components)
        {
            prefabs[path] = new GameObject(path.Split('/').Last(),
                components.Select(Activator.CreateInstance).Cast<Component>());
        }

        internal static void Add(GameObject gameObject)
        {
            objects.Add(gameObject);
            starting.AddRange(gameObject.components.OfType<MonoBehaviour>());
        }

        internal static void Schedule(Object owner, float delay, string name, Action run)
        {
            timers.Add(new Timer { at = time + delay, owner = owner, name = name, run = run });
        }

        internal static void Cancel(Object owner, string name)
        {
            timers.RemoveAll(timer => timer.owner == owner && timer.name == name);
        }

        /// <summary>
        /// Lets game time pass: what falls due fires in time order, each in a frame of its own.
        /// </summary>
        public static void Wait(float seconds)
        {
            float end = time + seconds;
            while (Fire(end))
            {
                EndFrame();
            }
            time = end;
        }

        /// <summary>
        /// What is due now fires, a scene that was asked for is loaded, and new components start.
        /// </summary>
        public static void EndFrame()
        {
            while (Fire(time))
            {
            }
            if (sceneToLoad >= 0)
            {
                foreach (var gameObject in objects.ToArray())
                {
                    gameObject.DestroyNow();
                }
                (scene, var build) = scenes[sceneToLoad];
                sceneToLoad = -1;
                build();
            }
            while (starting.Count > 0)
            {
                var behaviour = starting[0];
                starting.RemoveAt(0);
                if (behaviour.Alive)
                    Call(behaviour, "Start", null);
            }
        }

        static bool Fire(float until)
        {
            var next = timers.Where(timer => timer.at <= until).MinBy(timer => timer.at);
            if (next == null)
                return false;
            timers.Remove(next);
            time = Math.Max(time, next.at);
            if (next.owner.Alive)
                next.run();
            return true;
        }

        /// <summary>
        /// Whether a MonoBehaviour of the object has a method of that name.
        /// </summary>
        public static bool Receives(GameObject target, string methodName)
        {
            return target.components.OfType<MonoBehaviour>().Any(behaviour => Find(behaviour, methodName) != null);
        }

        /// <summary>
        /// Calls the method of that name on each MonoBehaviour of the object that has it.
        /// </summary>
        public static void Send(GameObject target, string methodName, object value = null)
        {
            foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToArray())
            {
                if (behaviour.Alive)
                    Call(behaviour, methodName, value);
            }
        }

        internal static void Call(MonoBehaviour behaviour, string methodName, object value)
        {
            var method = Find(behaviour, methodName);
            var arguments = method?.GetParameters().Length > 0 ? new[] { value } : null;
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }

        /// <summary>
        /// The method declared nearest the component's own class, private ones included.
        /// </summary>
        static MethodInfo Find(MonoBehaviour behaviour, string methodName)
        {
            for (var type = behaviour.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethod(methodName, BindingFlags.DeclaredOnly | BindingFlags.Instance
                    | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                    return method;
            }
            return null;
        }
    }

    public static class Resources
    {
        /// <summary>
        /// A GameObject is a prefab that the host added; any other asset is a file Resources/path.*
        /// beside the program, and is named by its path.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            if (path == null)
                return null;
            if (typeof(T) == typeof(GameObject))
                return Engine.prefabs.GetValueOrDefault(path) as T;
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            if (!Directory.Exists(folder) || !Directory.EnumerateFiles(folder, Path.GetFileName(path) + ".*").Any())
                return null;
            var asset = Activator.CreateInstance<T>();
            asset.name = path;
            return asset;
        }
    }

    public static class Application
    {
        /// <summary>
        /// Ends the host's loop; the process goes on.
        /// </summary>
        public static void Quit()
        {
            Engine.running = false;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Load(sceneBuildIndex, sceneBuildIndex.ToString());
        }

        public static void LoadScene(string sceneName)
        {
            Load(Engine.scenes.FindIndex(scene => scene.name == sceneName), sceneName);
        }

        /// <summary>
        /// The scene is loaded at the end of the frame; one not in the build list is only logged.
        /// </summary>
        static void Load(int index, string asked)
        {
            if (index >= 0 && index < Engine.scenes.Count)
                Engine.sceneToLoad = index;
            else
                Debug.Log("Scene " + asked + " is not in the build list");
        }
    }
}
