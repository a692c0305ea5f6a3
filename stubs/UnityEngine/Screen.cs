// Stand-in for the game engine's Screen: only the members that the game's scripts call.
namespace UnityEngine
{
    public static class Screen
    {
        public static int sleepTimeout;
    }
}
