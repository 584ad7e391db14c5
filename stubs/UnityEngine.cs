// Plain stand-in for the Unity engine and for the Android host activity with its ad and billing
// services, which these machines lack. Only the members src/ uses. The activity's calls are written
// to standard output and do nothing more: no ad is shown and no payment is made, so billing answers
// unpaid and never sends PayCallBack.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsPlayer, Android }

    public enum KeyCode { Escape }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; }

        public static void Quit() => Console.WriteLine("Application.Quit");
    }

    public static class Input
    {
        // The key that the host marks as pressed in the current frame, if any.
        public static KeyCode? pressedKey;

        public static bool GetKeyDown(KeyCode key) => pressedKey == key;
    }

    public class Object
    {
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class Component : Object { }

    public class MonoBehaviour : Component { }

    public class GameObject : Object
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        readonly string name;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public static GameObject Find(string name) => scene.Find(o => o.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
    }

    public class AndroidJavaObject : IDisposable
    {
        readonly string name;

        public AndroidJavaObject(string name)
        {
            this.name = name;
        }

        public FieldType GetStatic<FieldType>(string fieldName) => (FieldType)(object)new AndroidJavaObject(fieldName);

        public void Call(string methodName, params object[] args) =>
            Console.WriteLine($"{name}.{methodName}({string.Join(", ", args)})");

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
