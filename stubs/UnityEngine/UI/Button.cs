// Stand-in for the game engine's UI Button: only the members that the game's scripts call.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();

        public Image image
        {
            get
            {
                return GetComponent<Image>();
            }
        }
    }
}
