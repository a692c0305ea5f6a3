// Stand-in for the game engine's UI Image: no renderer, it only keeps its values.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color;
        public float fillAmount = 1;
    }
}
