// A stand-in for the Unity engine: its basic types (attributes, log, time, objects and components).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Time
    {
        // The length of the running frame in seconds; set by Frames.Run.
        public static float deltaTime { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Frames.Add(behaviour);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        // Runs the routine to its first yield at once; Frames.Run resumes it when its wait is over.
        public void StartCoroutine(IEnumerator routine)
        {
            Frames.Resume(routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 forward => rotation * new Vector3(0f, 0f, 1f);

        // Turns forward toward the target, with no roll.
        public void LookAt(Transform target)
        {
            Vector3 direction = target.position - position;
            float yaw = MathF.Atan2(direction.x, direction.z);
            float pitch = -MathF.Atan2(direction.y, MathF.Sqrt(direction.x * direction.x + direction.z * direction.z));
            rotation = Quaternion.Euler(pitch / Quaternion.radiansPerDegree, yaw / Quaternion.radiansPerDegree, 0f);
        }
    }
}
