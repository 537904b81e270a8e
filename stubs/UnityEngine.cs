// Stand-in for the Unity engine: the members the scripts call, and its calls of their messages by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;

        /// <summary>
        /// t is not clamped here, unlike Unity, which clamps it to 0..1.
        /// </summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);

        /// <summary>
        /// Prints plain numbers such as (10, 0, 0), unlike Unity, which prints fixed decimals.
        /// </summary>
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public class Component
    {
        public GameObject gameObject;
        internal bool awoken, started;

        public Transform transform => gameObject.transform;

        internal void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            Send("OnEnable");
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class GameObject
    {
        internal static readonly List<GameObject> all = new();
        internal readonly List<Component> components = new();
        public string name;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Sends no OnDisable and reaches no child object's components, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            bool enabling = value && !activeSelf;
            activeSelf = value;
            if (enabling && activeInHierarchy)
            {
                foreach (Component component in components.ToArray())
                {
                    component.Enable();
                }
            }
        }

        /// <summary>
        /// Sends no Awake or OnEnable here, unlike Unity, which sends them at once on an active
        /// object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }

    public static class Time
    {
        public static float deltaTime;

        // Not Unity's: runs one frame of the given length.
        public static void RunFrame(float seconds)
        {
            deltaTime = seconds;
            Component[] components = GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToArray();
            foreach (Component component in components.Where(c => !c.awoken))
            {
                component.Enable();
            }
            foreach (Component component in components.Where(c => c.gameObject.activeInHierarchy))
            {
                if (!component.started)
                {
                    component.started = true;
                    component.Send("Start");
                }
                component.Send("Update");
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> saved = new();

        public static int GetInt(string key) => saved.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => saved[key] = value;
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Debug.Log("Played " + clip.name);
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
