// Stand-in for the game engine's Component: only the members that the game's scripts call.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get
            {
                return gameObject.transform;
            }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }
}
