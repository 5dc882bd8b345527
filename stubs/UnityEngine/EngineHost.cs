// Stand-in for the Unity engine: the host-side driver, which is no Unity API. The host registers
// the scenes it builds by code, loads the first one and steps frames; the driver runs the scripts'
// life cycle, invokes and coroutines as Unity does, and loads the scenes they ask for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        class Pending
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double due;
            public float repeat;
            public int frame;
        }

        const double Epsilon = 1e-6;
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<Pending> routines = new List<Pending>();
        static bool building;
        static string nextScene;
        static double now;
        static int frame;
        internal static int loadedLevel;
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        // What the game asked of the device, for the host to read.
        public static string openedURL;
        public static bool quitAsked;

        /// <summary>Registers a scene under its name; the build index is the order of registration.</summary>
        public static void RegisterScene(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        /// <summary>
        /// Replaces every object of the current scene with the scene of that name: its build code
        /// runs first, then its active objects get Awake and OnEnable in the order they were made.
        /// </summary>
        public static void Load(string name)
        {
            int index = scenes.FindIndex(s => s.Key == name);
            if (index < 0)
            {
                Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (var gameObject in objects.ToArray())
            {
                Object.Destroy(gameObject);
            }
            loadedLevel = index;
            building = true;
            scenes[index].Value();
            building = false;
            foreach (var gameObject in objects.ToArray())
            {
                Activate(gameObject);
            }
        }

        /// <summary>One frame of the given length: Start, Update, then the invokes and coroutines due.</summary>
        public static void Step(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            var behaviours = objects.Where(g => g.live).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => b.running && !b.started))
            {
                behaviour.started = true;
                var routine = Call(behaviour, "Start") as IEnumerator;
                if (routine != null)
                {
                    behaviour.StartCoroutine(routine);
                }
            }
            foreach (var behaviour in behaviours.Where(b => b.running && b.started))
            {
                Call(behaviour, "Update");
            }
            keysUp.Clear();
            foreach (var invoke in invokes.Where(p => p.due <= now + Epsilon).ToList())
            {
                if (!invokes.Contains(invoke))
                {
                    continue;
                }
                if (invoke.repeat < 0)
                {
                    invokes.Remove(invoke);
                }
                else
                {
                    invoke.due += invoke.repeat;
                }
                Call(invoke.owner, invoke.method);
            }
            foreach (var routine in routines.Where(p => p.frame < frame && p.due <= now + Epsilon).ToList())
            {
                if (routines.Contains(routine))
                {
                    Resume(routine);
                }
            }
            if (nextScene != null)
            {
                string name = nextScene;
                nextScene = null;
                Load(name);
            }
        }

        /// <summary>Steps frames of frameLength for the given seconds.</summary>
        public static void Run(float seconds, float frameLength = 0.1f)
        {
            for (int i = (int)Math.Round(seconds / frameLength); i > 0; i--)
            {
                Step(frameLength);
            }
        }

        /// <summary>Releases a key: Input.GetKeyUp sees it during the next frame only.</summary>
        public static void PressKey(KeyCode key)
        {
            keysUp.Add(key);
        }

        /// <summary>An object for Instantiate to copy; it is not one of the scene's objects.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            objects.Remove(prefab);
            prefab.inScene = prefab.live = false;
            return prefab;
        }

        /// <summary>The first component of that type in the current scene, active or not.</summary>
        public static T Find<T>() where T : Component
        {
            return objects.SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        }

        internal static IEnumerable<GameObject> ActiveObjects()
        {
            return objects.Where(g => g.activeSelf);
        }

        internal static void Add(GameObject gameObject)
        {
            objects.Add(gameObject);
            gameObject.inScene = true;
            Activate(gameObject);
        }

        internal static void Remove(GameObject gameObject)
        {
            objects.Remove(gameObject);
            gameObject.inScene = gameObject.live = false;
            foreach (var component in gameObject.components)
            {
                component.destroyed = true;
            }
            invokes.RemoveAll(p => p.owner.gameObject == gameObject);
            routines.RemoveAll(p => p.owner.gameObject == gameObject);
        }

        internal static void Activate(GameObject gameObject)
        {
            if (building || !gameObject.inScene || gameObject.live || !gameObject.activeSelf)
            {
                return;
            }
            gameObject.live = true;
            foreach (var component in gameObject.components.ToArray())
            {
                Wake(component);
            }
        }

        internal static void Wake(Component component)
        {
            var behaviour = component as MonoBehaviour;
            if (behaviour == null)
            {
                return;
            }
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            if (behaviour.enabled)
            {
                Call(behaviour, "OnEnable");
            }
        }

        internal static void LoadLater(string name)
        {
            nextScene = name;
        }

        internal static void LoadLater(int index)
        {
            nextScene = scenes[index].Key;
        }

        internal static void Schedule(MonoBehaviour owner, string method, float time, float repeat)
        {
            invokes.Add(new Pending { owner = owner, method = method, due = now + time, repeat = repeat });
        }

        internal static void Cancel(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(p => p.owner == owner && p.method == method);
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            var pending = new Pending { owner = owner, routine = routine };
            routines.Add(pending);
            Resume(pending);
        }

        // Runs a coroutine to its next yield: null waits one frame, WaitForSeconds scaled seconds.
        static void Resume(Pending pending)
        {
            if (!pending.routine.MoveNext())
            {
                routines.Remove(pending);
                return;
            }
            var wait = pending.routine.Current as WaitForSeconds;
            pending.due = now + (wait != null ? wait.seconds : 0);
            pending.frame = frame;
        }

        // Calls the script's method of that name, private or public, if it has one.
        internal static object Call(object target, string method, params object[] args)
        {
            var types = args.Select(a => a.GetType()).ToArray();
            var found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);
            return found == null ? null : found.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
