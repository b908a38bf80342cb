// A stand-in for the Unity engine, not the engine itself: scenes of named objects built in code,
// frames that call Start and Update, Invoke, pointer events, and a speaker that records its clips.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's own loop, which the example drives: the loaded scene, its frames and the
    /// player's pointer events.
    /// </summary>
    public static class Engine
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static string Loaded;
        internal static List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour target, double at, string method)> invokes = new List<(MonoBehaviour, double, string)>();
        static double now;

        public static void Load(string name)
        {
            Action build = Scenes[name];
            objects = new List<GameObject>();
            invokes.Clear();
            Loaded = name;
            build();
        }

        static MonoBehaviour[] StartBehaviours()
        {
            MonoBehaviour[] all = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
            // Start runs here for disabled behaviours too, unlike Unity, which calls Start only
            // once a script is enabled.
            foreach (MonoBehaviour b in all.Where(b => !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
            return all;
        }

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds;
            now += seconds;
            foreach (MonoBehaviour b in StartBehaviours().Where(b => b.enabled))
            {
                b.Call("Update");
            }
            // A disabled behaviour's pending calls are dropped.
            foreach (var due in invokes.Where(i => i.at <= now).ToArray())
            {
                invokes.Remove(due);
                if (due.target.enabled)
                {
                    due.target.Call(due.method);
                }
            }
        }

        /// <summary>
        /// Sends a pointer event to the enabled components of the named object that handle it.
        /// Returns false when the loaded scene has no such object.
        /// </summary>
        public static bool Send<T>(string name, Action<T> handle)
        {
            StartBehaviours();
            GameObject target = GameObject.Find(name);
            foreach (Component c in target?.components.ToArray() ?? new Component[0])
            {
                if (c is T handler && c is Behaviour { enabled: true })
                {
                    handle(handler);
                }
            }
            return target != null;
        }

        internal static void Invoke(MonoBehaviour target, string method, float delay) => invokes.Add((target, now + delay, method));
    }

    public class GameObject
    {
        public string name;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);

        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor;

        /// <summary>
        /// Returns the first camera in the scene whatever its tag or state, unlike Unity, which
        /// looks for an enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    public class AudioClip
    {
        public string name;
    }

    /// <summary>
    /// The stand-in for the sound device: each clip played is added to played.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public readonly List<AudioClip> played = new List<AudioClip>();

        /// <summary>
        /// Only records the clip, even a null one, and makes no sound, unlike Unity, which plays
        /// it.
        /// </summary>
        public void Play() => played.Add(clip);
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color gray => new Color(0.5f, 0.5f, 0.5f);

        public Color(float r, float g, float b) : this(r, g, b, 1) { }

        public override string ToString() => FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// Lies in [0, 1) here, while Unity's value can also be exactly 1.
        /// </summary>
        public static float value => (float)random.NextDouble();
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.Load(name);
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
