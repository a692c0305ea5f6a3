// Stand-in for the game engine's UnityEvent: the listeners of a button's click.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}
