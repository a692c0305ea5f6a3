// Stand-in for the game engine's Random: only the members that the game's scripts call.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random random = new System.Random();

        /// <summary>
        /// From min up to, not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
