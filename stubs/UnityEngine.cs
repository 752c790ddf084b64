// Stand-in for the Unity engine: only what the scripts call and what the host's part needs to drive them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name) => this.name = name;

        public void SetActive(bool value) => activeSelf = value;

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Components lacking the method are skipped silently; Unity by default logs an error when
        /// no component receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components)
            {
                component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; set; }
        public string name => gameObject.name;

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider : Component
    {
    }

    public class Animation : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public class Sprite
    {
        public string name;
    }

    public enum KeyCode
    {
        None,
        T
    }

    public static class Input
    {
        public static KeyCode heldKey;

        /// <summary>
        /// True for as long as heldKey matches, not only on the press frame as in Unity.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => key == heldKey;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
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
        public Image image = new Image();
    }

    public class Text : Component
    {
        public string text;
    }
}
