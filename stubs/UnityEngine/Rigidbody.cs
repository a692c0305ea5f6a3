// Stand-in for the game engine's Rigidbody: no physics, only the members that the scripts call.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic;
    }
}
