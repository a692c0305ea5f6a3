/*
 * An extension that returns the GameObject's component of type T, adding one only when none is
 * found.
 */
using UnityEngine;


public static class Help
{
    public static T GetOrCreateComponent<T>(this GameObject go) where T:MonoBehaviour
    {
        T t = go.GetComponent<T>();
        if (t == null)
        {
            t = go.AddComponent<T>();
        }
        return t;
    }
}
