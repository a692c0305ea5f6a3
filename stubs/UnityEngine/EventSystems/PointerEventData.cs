// Stand-in for the game engine's PointerEventData: the scripts read none of it.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }
}
