// Stand-in for the game engine's Scene: only its name.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }
}
