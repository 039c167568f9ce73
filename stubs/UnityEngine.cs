// A plain stand-in for the Unity engine: only the members that the scripts call. No rendering, physics or
// scenes; the engine's own calls (Awake, OnEnable, Start, Update, triggers) are made with SendMessage.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static readonly List<Object> existing = new List<Object>();
        public string name;

        public Object() { existing.Add(this); }

        /// <summary>
        /// Returns the first created match even if its object is inactive, unlike Unity, which by
        /// default finds only active objects.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object { return existing.OfType<T>().FirstOrDefault(); }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        List<IEnumerator> coroutines = new List<IEnumerator>();

        /// <summary>
        /// Runs the routine to its first yield at once, as Unity does, but ignores the yielded
        /// value; it continues only when ResumeCoroutines is called.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) coroutines.Add(routine); }
        public void StopAllCoroutines() { coroutines.Clear(); }

        // Stands for the waits running out: resumes each kept coroutine once.
        public void ResumeCoroutines()
        {
            IEnumerator[] waiting = coroutines.ToArray();
            coroutines.Clear();
            foreach (IEnumerator routine in waiting) StartCoroutine(routine);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform;
        List<Component> components = new List<Component>();

        public GameObject(string name = "GameObject") { this.name = name; transform = AddComponent<Transform>(); }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            SendMessage(value ? "OnEnable" : "OnDisable");
        }

        /// <summary>
        /// Also reaches inactive objects, unlike Unity, which sends messages only to active ones.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Transform : Component
    {
        List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent.children.Add(this);
        }
    }

    public class Collider : Component { }

    public class Sprite : Object { }

    public class Animation : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class WaitForSeconds
    {
        /// <summary>
        /// The length is ignored here; Unity waits that many scaled seconds.
        /// </summary>
        public WaitForSeconds(float seconds) { }
    }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
    }

    public static class Application
    {
        public static void OpenURL(string url) { System.Console.WriteLine("Open " + url); }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed) { random = new System.Random(seed); }
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) { return ints.TryGetValue(key, out int value) ? value : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Button : Component
    {
        public class ButtonClickedEvent
        {
            System.Action listeners;

            public void AddListener(System.Action call) { listeners += call; }
            public void Invoke() { listeners?.Invoke(); }
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Only prints the index, which the tests read; Unity loads the scene.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) { System.Console.WriteLine("Load scene " + sceneBuildIndex); }
    }
}
