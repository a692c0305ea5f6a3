// Stand-in for the game engine's Camera: no renderer.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }
}
