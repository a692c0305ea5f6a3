// Stand-in for the game engine's Time; the engine part (Engine.Frame) advances it.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }
}
