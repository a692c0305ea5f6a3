// Stand-in for the game engine's Collider: no physics, only the members that the scripts call.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }
}
