// Stand-in for the Unity engine: only the members that the game, the start and the tests call.
// There is no clock and no renderer: Invoke calls at once, and a level is a list of objects.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only the name is copied, with no components; Unity clones the whole object.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            return new GameObject(original.name + "(Clone)");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time)
        {
            GameObject.Send(this, methodName);
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> level = new List<GameObject>();
        List<Component> components = new List<Component>();
        public string tag;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            level.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T) return (T)(object)component;
            }
            return default(T);
        }

        public void SendMessage(string methodName)
        {
            // A missing method is silently skipped; Unity's default SendMessage logs an error when
            // no receiver exists.
            foreach (Component component in components.ToArray()) Send(component, methodName);
        }

        public void SetActive(bool value)
        {
            // Only sets the flag; Unity also disables the object's components and calls OnDisable.
            activeSelf = value;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // Returns inactive objects too and never throws; Unity skips inactive objects and
            // throws for an undefined tag.
            foreach (GameObject o in level)
            {
                if (o.tag == tag) return o;
            }
            return null;
        }

        internal static void Send(object target, string methodName)
        {
            MethodInfo method = target.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public static class Application
    {
        public static int loadedLevel;

        public static void LoadLevel(int index)
        {
            GameObject.level.Clear();
            loadedLevel = index;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            ints.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
