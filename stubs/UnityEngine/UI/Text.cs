// Stand-in for the game engine's UI Text: no renderer, it only keeps its text.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
