// Stand-in for the game engine's SleepTimeout values.
namespace UnityEngine
{
    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
