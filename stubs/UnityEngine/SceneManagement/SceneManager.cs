// Stand-in for the game engine's SceneManager; the loading itself is the engine part (Engine.Load).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            Scene scene = new Scene();
            scene.name = Engine.scene;
            return scene;
        }

        public static void LoadScene(string sceneName)
        {
            Engine.Load(sceneName);
        }
    }
}
