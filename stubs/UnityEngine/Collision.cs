// Stand-in for the game engine's Collision: the contact that the physics report hands a script.
namespace UnityEngine
{
    public class Collision
    {
        public GameObject gameObject;

        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }
}
