// Stand-in for the game engine's UnityEngine.Object: only the members that the game's scripts call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        /// <summary>
        /// A GameObject goes with its children and components.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            GameObject go = obj as GameObject;
            if (go == null)
            {
                return;
            }
            Engine.objects.Remove(go);
            go.transform.parent = null;
            foreach (Component component in go.components)
            {
                component.destroyed = true;
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Destroy(child.gameObject);
            }
        }

        /// <summary>
        /// Engine part: copies the object with its children and components (memberwise), points
        /// their references to one another at the copies, and sends the copy Awake.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject source = original as GameObject;
            if (source == null)
            {
                source = ((Component)(Object)original).gameObject;
            }
            GameObject copy = Copy(source, copies);
            copy.name = source.name + "(Clone)";
            foreach (Object obj in copies.Values)
            {
                for (System.Type type = obj.GetType(); type != null; type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(obj);
                        if (value is Object && copies.ContainsKey((Object)value))
                        {
                            field.SetValue(obj, copies[(Object)value]);
                        }
                    }
                }
            }
            copy.transform.parent = null;
            foreach (Object obj in copies.Values)
            {
                if (obj is GameObject)
                {
                    Engine.SendAll((GameObject)obj, "Awake", null);
                }
            }
            return (T)copies[original];
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> copies)
        {
            GameObject go = (GameObject)source.MemberwiseClone();
            copies[source] = go;
            Engine.objects.Add(go);
            go.components = new List<Component>();
            foreach (Component component in source.components)
            {
                Component copy = (Component)component.MemberwiseClone();
                go.components.Add(copy);
                copies[component] = copy;
            }
            go.transform = (Transform)copies[source.transform];
            go.transform.children = new List<Transform>();
            foreach (Transform child in source.transform.children)
            {
                go.transform.children.Add(Copy(child.gameObject, copies).transform);
            }
            return go;
        }
    }
}
