// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour and Transform as plain
// objects of an in-memory scene. Nothing is drawn; EngineHost runs their life cycle.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        /// <summary>
        /// This copies only the original's own components other than its Transform, each as a
        /// memberwise copy. Unity's Instantiate also clones the child objects under the original.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in original.components.Where(c => !(c is Transform)))
            {
                copy.Attach(component.CopyFor(copy));
            }
            return copy;
        }

        /// <summary>
        /// Unity finishes destroying an object after the current frame's update, but this stub
        /// flags it at once. Destroying a component here only flags it and leaves it in its
        /// object's list, so GetComponent still returns it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            var gameObject = obj as GameObject;
            if (gameObject != null)
            {
                EngineHost.Remove(gameObject);
            }
            obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        // inScene: one of the current scene's objects (a prefab is not); live: active and awoken.
        internal bool inScene, live;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            EngineHost.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public GameObject gameObject { get { return this; } }

        public void SetActive(bool value)
        {
            active = value;
            if (value)
            {
                EngineHost.Activate(this);
            }
            else
            {
                live = false;
            }
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (live)
            {
                EngineHost.Wake(component);
            }
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.ToArray())
            {
                EngineHost.Call(component, methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            return EngineHost.ActiveObjects().FirstOrDefault(g => g.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineHost.ActiveObjects().Where(g => g.tag == tag).ToArray();
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        public Vector3 forward { get { return rotation * Vector3.forward; } }
    }
}
