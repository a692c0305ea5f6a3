// Stand-in for the game engine's MonoBehaviour: a script that the engine sends Awake, Start and Update.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public bool started;
    }
}
