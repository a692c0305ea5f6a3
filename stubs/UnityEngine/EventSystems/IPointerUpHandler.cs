// Stand-in for the game engine's pointer-up handler interface.
namespace UnityEngine.EventSystems
{
    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
