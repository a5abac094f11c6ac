// Stand-in for the Unity engine (not rebuilt here): plain classes with only the members the
// game's scripts call, so they build and run under the .NET SDK. The example does the engine's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a null check here; Unity's bool test also gives false for an object that has been
        /// destroyed.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public string tag = "Untagged";

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// Activating sends OnEnable only to this object's own components, and deactivating sends
        /// nothing; Unity also calls OnEnable on active children and calls OnDisable when an object
        /// is deactivated.
        /// </summary>
        public void SetActive(bool value)
        {
            bool wasActive = activeSelf;
            activeSelf = value;
            if (value && !wasActive)
            {
                SendMessage("OnEnable");
            }
        }

        /// <summary>
        /// Adds the component and fills its serialized fields as the engine does: null arrays
        /// become empty, [Serializable] class fields get a new instance.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            for (Type type = typeof(T); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.GetValue(component) != null || (!field.IsPublic && !field.IsDefined(typeof(SerializeField))))
                        continue;
                    if (field.FieldType.IsArray)
                        field.SetValue(component, Array.CreateInstance(field.FieldType.GetElementType(), 0));
                    else if (field.FieldType.IsClass && (field.FieldType.Attributes & TypeAttributes.Serializable) != 0 && !typeof(Object).IsAssignableFrom(field.FieldType) && field.FieldType != typeof(string))
                        field.SetValue(component, Activator.CreateInstance(field.FieldType));
                }
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                    return found;
            }
            return default(T);
        }

        /// <summary>
        /// Calls the named method, private or public, on each component that has it.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            Type[] types = value == null ? Type.EmptyTypes : new[] { value.GetType() };
            object[] args = value == null ? null : new[] { value };
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);
                // A missing receiver is skipped silently here, whereas Unity's SendMessage by
                // default logs an error when no component has the method.
                if (method != null)
                    method.Invoke(component, args);
            }
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public abstract class Collider : Component
    {
        public abstract Vector3 ClosestPoint(Vector3 position);
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        /// <summary>
        /// Clamps the point into the axis-aligned box; a point inside is returned as it is.
        /// </summary>
        public override Vector3 ClosestPoint(Vector3 position)
        {
            Vector3 middle = transform.position + center;
            return new Vector3(
                Math.Clamp(position.x, middle.x - size.x / 2, middle.x + size.x / 2),
                Math.Clamp(position.y, middle.y - size.y / 2, middle.y + size.y / 2),
                Math.Clamp(position.z, middle.z - size.z / 2, middle.z + size.z / 2));
        }
    }

    public class AudioSource : Component
    {
        public bool mute;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// No renderer here: prints what it would draw.
    /// </summary>
    public static class Gizmos
    {
        public static void DrawSphere(Vector3 center, float radius)
        {
            Console.WriteLine("Gizmos: sphere at " + center + " radius " + radius);
        }

        public static void DrawWireSphere(Vector3 center, float radius)
        {
            Console.WriteLine("Gizmos: wire sphere at " + center + " radius " + radius);
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Time
    {
        /// <summary>
        /// A settable field that stays 0 until code sets it; in Unity, deltaTime is read-only and
        /// set by the engine each frame.
        /// </summary>
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class Application
    {
        /// <summary>
        /// No browser here: prints the address.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("Open URL: " + url);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height)
        {
        }
    }
}
