// Stand-in for the Unity engine: objects, components and Transform, as the game's scripts use them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // Like Unity, the object goes at the end of the frame, not at once.
        public static void Destroy(Object obj)
        {
            // This stub casts to GameObject, so destroying a component throws
            // InvalidCastException; Unity removes just that component.
            Engine.destroyed.Add((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).keptOnLoad = true;
        }
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here; Unity also sends OnEnable or OnDisable, and Awake to
            // scripts added while the object was inactive.
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            components.Add(component);
            if (activeSelf && component is MonoBehaviour script)
            {
                Engine.Send(script, "Awake");
            }
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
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

    // Rotations are kept as Euler angles: the scripts turn about one axis at a time.
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Quaternion rotation
        {
            get { return new Quaternion { eulerAngles = eulerAngles }; }
            set { eulerAngles = value.eulerAngles; }
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles += eulers;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
