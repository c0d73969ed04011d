// Stand-in for the Unity engine, which is not rebuilt here: only the members that the project's
// scripts and its example call. Nothing is drawn; the host's frame loop sets Time and calls Update.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public static class Time
    {
        // Set by the host's frame loop.
        public static float deltaTime, time;
    }

    public static class Mathf
    {
        public static float Floor(float f) => (float)Math.Floor(f);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum RuntimePlatform { Android, IPhonePlayer }

    public static class Application
    {
        // Set by the host.
        public static RuntimePlatform platform = RuntimePlatform.Android;
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) => this.name = name;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.GetComponent<Renderer>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        // The rotation angles in degrees, summed over every Rotate.
        public Vector3 eulerAngles;

        public void Rotate(Vector3 eulers) =>
            eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        public Vector2 mainTextureScale;
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string name, Vector2 offset) => offsets[name] = offset;

        public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
    }

    public class AndroidJavaObject
    {
        // There is no Java VM here: a subclass plays the Java object and answers the call.
        public virtual T Call<T>(string methodName, params object[] args) =>
            throw new NotSupportedException("no Java VM for " + methodName);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
    }
}
