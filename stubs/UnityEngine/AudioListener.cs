// Stand-in for the game engine's AudioListener.
namespace UnityEngine
{
    public class AudioListener : Behaviour
    {
    }
}
