// Stand-in for the game engine's AudioClip: a named blank placeholder.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
