// Stand-in for the Unity engine, which cannot run here: only the members that the game's scripts
// call, plus the scene loading and frame loop that the engine does around them (Engine). It draws
// and plays nothing; what a player would see or hear is printed, a line each.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            Engine.Objects.Add(this);
        }

        public bool activeSelf { get; private set; }

        public void SetActive(bool value)
        {
            if (value != activeSelf)
            {
                Console.WriteLine(name + (value ? " shown" : " hidden"));
            }
            activeSelf = value;
        }

        /// <summary>
        /// This stub only attaches the script and calls none of its methods, unlike Unity, which
        /// calls Awake at once (and OnEnable on an active object); here Start and Update come only
        /// from Engine.Step.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Animator : Behaviour
    {
        public string state;

        public void Play(string stateName)
        {
            if (stateName != state)
            {
                Console.WriteLine(gameObject.name + " plays " + stateName);
            }
            state = stateName;
        }
    }

    public class AudioSource : Behaviour
    {
        public void Play()
        {
            Console.WriteLine(gameObject.name + ": bang");
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public enum ScreenOrientation
    {
        LandscapeLeft
    }

    public static class Screen
    {
        public static ScreenOrientation orientation;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        /// <summary>
        /// NextDouble stays below 1, so this stub never returns max, unlike Unity's float Range,
        /// which includes max.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; }
        public static int loadedLevel { get; private set; }
        static int next = -1;

        public static void LoadLevel(string name)
        {
            next = Engine.Scenes.FindIndex(scene => scene.name == name);
        }

        public static void LoadLevel(int index)
        {
            next = index;
        }

        public static void Quit()
        {
            Engine.Quit = true;
        }

        internal static void Load()
        {
            if (next < 0)
            {
                return;
            }
            Engine.Objects.Clear();
            loadedLevel = next;
            loadedLevelName = Engine.Scenes[next].name;
            next = -1;
            Console.WriteLine("scene " + loadedLevelName);
            Engine.Scenes[loadedLevel].build();
        }
    }

    /// <summary>
    /// What the engine does around the scripts: scenes in build order, the loaded scene's objects,
    /// and frames that call Start once and then Update on each script of each active object.
    /// </summary>
    public static class Engine
    {
        public static List<(string name, Action build)> Scenes = new List<(string name, Action build)>();
        public static List<GameObject> Objects = new List<GameObject>();
        public static bool Quit;

        public static void Step(float length)
        {
            Application.Load();
            Time.deltaTime = length * Time.timeScale;
            foreach (GameObject gameObject in Objects.ToArray())
            {
                if (!gameObject.activeSelf)
                {
                    continue;
                }
                foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>())
                {
                    if (!script.started)
                    {
                        script.started = true;
                        Call(script, "Start");
                    }
                    Call(script, "Update");
                }
            }
        }

        static void Call(MonoBehaviour script, string method)
        {
            MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found != null)
            {
                found.Invoke(script, null);
            }
        }
    }
}
