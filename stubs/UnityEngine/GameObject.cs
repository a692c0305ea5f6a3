// Stand-in for the game engine's GameObject: only the members that the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public Transform transform;
        public List<Component> components = new List<Component>();
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get
            {
                return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            T component = (T)System.Activator.CreateInstance(typeof(T));
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)(object)component;
                }
            }
            return default(T);
        }

        public void SendMessage(string methodName, object value)
        {
            Engine.SendAll(this, methodName, value);
        }

        /// <summary>
        /// The first active object of the running scene with that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects)
            {
                if (go.name == name && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }
    }
}
